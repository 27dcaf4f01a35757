/*
 * Supplies the compiled loader with its iOS implementation, getting the IOSFacebook component and
 * adding one if none exists.
 */
namespace Facebook
{
    public class IOSFacebookLoader : global::FB.CompiledFacebookLoader
    {
        #region FB.CompiledFacebookLoader impl
        
        protected override IFacebook fb
        {
            get
            {
                return FBComponentFactory.GetComponent<IOSFacebook>(IfNotExist.AddNew);
            }
        }
        
        #endregion
    }
}
