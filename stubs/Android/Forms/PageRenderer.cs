// Stand-in for Xamarin.Forms.Platform.Android's renderer types that the app's own renderers build on: ExportRendererAttribute, IVisualElementRenderer, PageRenderer and ElementChangedEventArgs; they draw nothing.
using System;
using Android.Content;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable
    {
        VisualElement Element { get; }

        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement NewElement { get; }

        public TElement OldElement { get; }
    }

    /// <summary>
    /// The renderer of a page: the platform creates it with its activity and gives it the page.
    /// </summary>
    public class PageRenderer : global::Android.Views.View, IVisualElementRenderer
    {
        public PageRenderer(Context context) : base(context)
        {
        }

        public Page Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            Element = (Page)element;
            OnElementChanged(new ElementChangedEventArgs<Page>(oldElement, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
        }
    }
}
