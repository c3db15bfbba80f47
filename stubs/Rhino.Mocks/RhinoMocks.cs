// Stand-in for the Rhino Mocks library, which no registry here serves. It is a small working
// replacement on Castle DynamicProxy, written from the calls that tests/TestVideoTutorialLauncher.cs
// makes, and holds only those: strict mocks that record expected calls until ReplayAll, then
// match the calls of the code under test against them, and raisers for recorded events.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Castle.DynamicProxy;
using Rhino.Mocks.Interfaces;

namespace Rhino.Mocks.Interfaces
{
    /// <summary>
    /// Raises an event of a mock on the handlers that the code under test subscribed.
    /// </summary>
    public interface IEventRaiser
    {
        void Raise(params object[] args);
    }
}

namespace Rhino.Mocks
{
    /// <summary>
    /// Creates strict mocks, and switches all of them from recording to replay.
    /// </summary>
    public class MockRepository
    {
        private static readonly ProxyGenerator Generator = new ProxyGenerator();
        private readonly List<Mock> m_mocks = new List<Mock>();

        /// <summary>
        /// The call that was recorded last, on any mock; Expect and LastCall refer to it.
        /// </summary>
        internal static ExpectedCall LastRecorded { get; set; }

        /// <summary>
        /// Creates a strict mock of an interface, or of a class's virtual members: in replay,
        /// a call that was not expected throws.
        /// </summary>
        public T CreateMock<T>() where T : class
        {
            var mock = new Mock();
            m_mocks.Add(mock);
            return typeof(T).IsInterface
                ? Generator.CreateInterfaceProxyWithoutTarget<T>(mock)
                : Generator.CreateClassProxy<T>(mock);
        }

        public void ReplayAll()
        {
            m_mocks.ForEach(mock => mock.Replaying = true);
        }

        /// <summary>
        /// Throws when an expected call did not happen.
        /// </summary>
        public void VerifyAll()
        {
            var missing = m_mocks.SelectMany(mock => mock.Expected).Where(call => !call.Happened).ToList();
            if (missing.Count > 0)
            {
                throw new InvalidOperationException("Expected calls did not happen: " + string.Join(", ", missing));
            }
        }
    }

    /// <summary>
    /// Sets what the call that was just recorded returns.
    /// </summary>
    public static class Expect
    {
        public static MethodOptions<T> Call<T>(T ignored)
        {
            return new MethodOptions<T>(MockRepository.LastRecorded);
        }
    }

    /// <summary>
    /// Changes the call that was recorded last.
    /// </summary>
    public static class LastCall
    {
        public static MethodOptions<object> IgnoreArguments()
        {
            return new MethodOptions<object>(MockRepository.LastRecorded).IgnoreArguments();
        }
    }

    public class MethodOptions<T>
    {
        private readonly ExpectedCall m_call;

        internal MethodOptions(ExpectedCall call)
        {
            m_call = call;
        }

        public MethodOptions<T> Return(T value)
        {
            m_call.ReturnValue = value;
            return this;
        }

        public MethodOptions<T> IgnoreArguments()
        {
            m_call.IgnoresArguments = true;
            return this;
        }

        /// <summary>
        /// For a recorded event subscription, gives the raiser of that event.
        /// </summary>
        public IEventRaiser GetEventRaiser()
        {
            return new EventRaiser(m_call.Mock, m_call.Method);
        }
    }

    internal class ExpectedCall
    {
        public Mock Mock;
        public MethodInfo Method;
        public object[] Arguments;
        public object ReturnValue;
        public bool IgnoresArguments;
        public bool Happened;

        public bool Matches(IInvocation invocation)
        {
            return !Happened && invocation.Method == Method
                && (IgnoresArguments || Arguments.SequenceEqual(invocation.Arguments));
        }

        public override string ToString()
        {
            return Method.Name;
        }
    }

    /// <summary>
    /// The interceptor behind one mock: it records calls, then checks them in replay.
    /// </summary>
    internal class Mock : IInterceptor
    {
        public readonly List<ExpectedCall> Expected = new List<ExpectedCall>();
        public readonly Dictionary<MethodInfo, Delegate> Handlers = new Dictionary<MethodInfo, Delegate>();
        public bool Replaying;

        public void Intercept(IInvocation invocation)
        {
            var returnType = invocation.Method.ReturnType;
            invocation.ReturnValue = returnType.IsValueType && returnType != typeof(void)
                ? Activator.CreateInstance(returnType)
                : null;
            if (!Replaying)
            {
                MockRepository.LastRecorded = new ExpectedCall
                {
                    Mock = this,
                    Method = invocation.Method,
                    Arguments = (object[])invocation.Arguments.Clone()
                };
                Expected.Add(MockRepository.LastRecorded);
                return;
            }

            // Expected calls match in any order, each once; the first recorded matches first.
            var call = Expected.FirstOrDefault(expected => expected.Matches(invocation));
            if (call == null)
            {
                throw new InvalidOperationException("Unexpected call: " + invocation.Method.Name);
            }
            call.Happened = true;
            if (call.ReturnValue != null)
            {
                invocation.ReturnValue = call.ReturnValue;
            }
            if (invocation.Method.IsSpecialName && invocation.Method.Name.StartsWith("add_"))
            {
                Delegate handlers;
                Handlers.TryGetValue(invocation.Method, out handlers);
                Handlers[invocation.Method] = Delegate.Combine(handlers, (Delegate)invocation.Arguments[0]);
            }
        }
    }

    internal class EventRaiser : IEventRaiser
    {
        private readonly Mock m_mock;
        private readonly MethodInfo m_subscribe;

        public EventRaiser(Mock mock, MethodInfo subscribe)
        {
            m_mock = mock;
            m_subscribe = subscribe;
        }

        public void Raise(params object[] args)
        {
            Delegate handlers;
            if (m_mock.Handlers.TryGetValue(m_subscribe, out handlers) && handlers != null)
            {
                handlers.DynamicInvoke(args);
            }
        }
    }
}
