namespace Renlaza.Application.Services.Risk
{
	using Unity;
	using MediatR;

    public static class RiskServices
    {
        /// <summary>
        /// Registers the risk request handlers; add a line here for each new risk command.
        /// </summary>
        public static void Register(IUnityContainer container)
        {
				container.RegisterType<IRequestHandler<AddRiskCommand.Request, AddRiskCommand.Response>, AddRiskCommand.Handler>();
				container.RegisterType<IRequestHandler<GetListCommand.Request, GetListCommand.Response>, GetListCommand.Handler>();
				container.RegisterType<IRequestHandler<GetRiskQuestionsCommand.Request, GetRiskQuestionsCommand.Response>, GetRiskQuestionsCommand.Handler>();
            }
    }
}
