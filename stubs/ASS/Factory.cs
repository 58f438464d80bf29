// Stand-in for the maker's ASS factory: registers the ASS business services in the application container.
namespace Renlaza.ASS.Factories
{
    using Unity;
    using Unity.Extension;

    /// <summary>
    /// Registers the ASS business services in the container.
    /// </summary>
    public class ASSFactory : UnityContainerExtension
    {
        protected override void Initialize()
        {
            Container.RegisterType<Interfaces.IArticle, Business.ArticleBusiness>();
        }
    }
}
