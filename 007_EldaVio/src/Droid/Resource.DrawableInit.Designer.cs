namespace EldaVio.Droid {
    
    
    /// <summary>
    ///  Class containing all embedded resources.
    ///  Each resource is represented as a field with its resource id as value.
    ///  This class is auto-generated and shouldn't be edited manually.
    /// </summary>
    public partial class Resource {
        
        public partial class Drawable {
            
            static Drawable() {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
    }
}
