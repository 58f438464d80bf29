// Stand-in for MediatR 3 (no served version fits the code's synchronous handlers): requests, handlers
// and a mediator that finds each request's handler through the factory the container hands it.
namespace MediatR
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// A request with no answer.
    /// </summary>
    public interface IRequest
    {
    }

    /// <summary>
    /// A request answered with a <typeparamref name="TResponse"/>.
    /// </summary>
    public interface IRequest<out TResponse>
    {
    }

    /// <summary>
    /// Handles a request with no answer.
    /// </summary>
    public interface IRequestHandler<in TRequest> where TRequest : IRequest
    {
        void Handle(TRequest message);
    }

    /// <summary>
    /// Handles a request and answers it.
    /// </summary>
    public interface IRequestHandler<in TRequest, out TResponse> where TRequest : IRequest<TResponse>
    {
        TResponse Handle(TRequest message);
    }

    /// <summary>
    /// Gives the one instance registered for a type.
    /// </summary>
    public delegate object SingleInstanceFactory(Type serviceType);

    /// <summary>
    /// Gives every instance registered for a type.
    /// </summary>
    public delegate IEnumerable<object> MultiInstanceFactory(Type serviceType);

    /// <summary>
    /// Sends a request to its handler.
    /// </summary>
    public interface IMediator
    {
        Task<TResponse> Send<TResponse>(IRequest<TResponse> request);

        Task Send(IRequest request);
    }

    /// <summary>
    /// Finds each request's handler with the single instance factory and runs it.
    /// </summary>
    public class Mediator : IMediator
    {
        private readonly SingleInstanceFactory singleInstanceFactory;

        public Mediator(SingleInstanceFactory singleInstanceFactory, MultiInstanceFactory multiInstanceFactory)
        {
            this.singleInstanceFactory = singleInstanceFactory;
        }

        public Task<TResponse> Send<TResponse>(IRequest<TResponse> request)
        {
            var handlerType = typeof(IRequestHandler<,>).MakeGenericType(request.GetType(), typeof(TResponse));
            return Run(() => (TResponse)handlerType.GetMethod("Handle").Invoke(GetHandler(handlerType, request), new object[] { request }));
        }

        public Task Send(IRequest request)
        {
            var handlerType = typeof(IRequestHandler<>).MakeGenericType(request.GetType());
            return Run(() => handlerType.GetMethod("Handle").Invoke(GetHandler(handlerType, request), new object[] { request }));
        }

        private object GetHandler(Type handlerType, object request)
        {
            object handler;
            try
            {
                handler = singleInstanceFactory(handlerType);
            }
            catch (Exception e)
            {
                throw new InvalidOperationException("Handler was not found for request of type " + request.GetType(), e);
            }

            return handler ?? throw new InvalidOperationException("Handler was not found for request of type " + request.GetType());
        }

        /// <summary>
        /// Runs the synchronous handler at once, inside the call: its exception, unwrapped from
        /// reflection, is thrown to the sender; its answer is the completed task's result.
        /// </summary>
        private static Task<T> Run<T>(Func<T> handle)
        {
            try
            {
                return Task.FromResult(handle());
            }
            catch (System.Reflection.TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
