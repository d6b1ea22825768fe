/*
 * Builds in code the cell behind the "FormReviewDataGridDataTemplate" resource. The constructor
 * loads the XAML, then points that template's LoadTemplate at
 * DataGridCellTemplate.LoadDataTemplate, so each time the template is realized a new ViewCell is
 * created. That cell holds a label over an SfDataGrid with a fixed set of columns. Resources are
 * looked up in this dictionary first and in the application's resources after that.
 */
using EldaVio.Shared.Globals;
using Syncfusion.SfDataGrid.XForms;
using Xamarin.Forms;

namespace EldaVio.Pages.Cells {
    
    
    [global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class FormReviewDataGridDataTemplate : global::Xamarin.Forms.ResourceDictionary {
        
        public FormReviewDataGridDataTemplate() {
            // This must run first, because the indexer below reads the keyed entry that the XAML
            // adds.
            this.InitializeComponent();
            // The XAML's template is empty; its cell is the one DataGridCellTemplate builds.
            ((global::Xamarin.Forms.Internals.IDataTemplate)this["FormReviewDataGridDataTemplate"]).LoadTemplate = new DataGridCellTemplate(this).LoadDataTemplate;
        }

        private sealed class DataGridCellTemplate {
            /// <summary>
            /// The bound item must expose ColumnHeader1 to ColumnHeader30, and its "DG" rows must
            /// expose Item1 to Item30.
            /// </summary>
            private const int ColumnCount = 30;

            private readonly ResourceDictionary owner;

            internal DataGridCellTemplate(ResourceDictionary owner) {
                this.owner = owner;
            }

            internal object LoadDataTemplate() {
                var label = new Label();
                Grid.SetRow(label, 0);
                label.VerticalOptions = LayoutOptions.CenterAndExpand;
                label.HorizontalOptions = LayoutOptions.Start;
                // The "." path binds FontSize to the StyleKit font-size object itself.
                label.SetBinding(Label.FontSizeProperty, new Binding(".", source: StyleKit.Font.FontSize));
                label.LineBreakMode = LineBreakMode.WordWrap;
                label.SetBinding(Label.TextProperty, new Binding("Label"));

                var dataGrid = new SfDataGrid();
                Grid.SetRow(dataGrid, 1);
                dataGrid.SetBinding(SfDataGrid.ItemsSourceProperty, new Binding("DG"));
                dataGrid.ColumnSizer = ColumnSizer.Auto;
                // With auto-generation off, only the columns added in the loop below appear.
                dataGrid.AutoGenerateColumns = false;
                dataGrid.HeightRequest = 250d;

                // The converter is resolved once per cell, and every column shares it.
                var nullToBool = (IValueConverter)FindResource("Null2Bool");
                // For example, index 3 binds the header to ColumnHeader3, maps Item3, and drives
                // IsHidden from ColumnHeader3 through the converter with the "!" parameter.
                for (int index = 1; index <= ColumnCount; index++) {
                    string headerPath = "ColumnHeader" + index;
                    var column = new GridTextColumn();
                    column.SetBinding(GridColumn.HeaderTextProperty, new Binding(headerPath));
                    column.MappingName = "Item" + index;
                    column.SetBinding(GridColumn.IsHiddenProperty, new Binding(headerPath, converter: nullToBool, converterParameter: "!"));
                    dataGrid.Columns.Add(column);
                }

                var stack = new StackLayout {
                    BackgroundColor = Color.Transparent
                };
                stack.Children.Add(label);
                stack.Children.Add(dataGrid);

                var frame = new Frame {
                    HasShadow = false,
                    Padding = new Thickness(7d, 10d),
                    Margin = new Thickness(0d, 2d),
                    Content = stack
                };

                var cell = new ViewCell {
                    View = frame
                };
                return cell;
            }

            private object FindResource(string key) {
                if (owner != null && owner.TryGetValue(key, out object value)) {
                    return value;
                }
                // If the key is in neither dictionary, this indexer throws KeyNotFoundException.
                return Application.Current.Resources[key];
            }
        }
    }
}
