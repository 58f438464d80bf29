// Stand-in for the maker's Renlaza.Component.Chat.Business.ChatFactory: the members the project calls.
namespace Renlaza.Component.Chat.Business
{
    using System;
    using System.Collections.Generic;
    using Renlaza.Component.Util;

    public partial class ChatFactory
    {
        private readonly DbConfigurationInfo configuration;

        private readonly IErrorLog logger;

        /// <summary>
        /// The chat's parts over that database, reporting errors to that log. The stand-in keeps
        /// the chat data in its store (Renlaza.Stubs.Store), not in that database.
        /// </summary>
        public ChatFactory(DbConfigurationInfo configuration, IErrorLog logger)
        {
            this.configuration = configuration;
            this.logger = logger;
        }

        public AgentModule Agent { get; } = new AgentModule();

        public ApplicationModule Application { get; } = new ApplicationModule();

        public ChatModule Chat { get; } = new ChatModule();

        public PersonModule Person { get; } = new PersonModule();

        public ProjectModule Project { get; } = new ProjectModule();
    }
}
