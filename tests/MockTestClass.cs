using System;
using NUnit.Framework;
using Rhino.Mocks;

namespace AlraLio.Utility.Rhino
{
    /// <summary>
    /// Base class for tests with mocks. Each test gets a new <see cref="MockRepository"/>, records its
    /// expectations, and then runs its body in <see cref="ReplayAndVerify"/>.
    /// </summary>
    public abstract class MockTestClass
    {
        private Action m_constructor;

        protected MockRepository Mocks { get; private set; }

        [SetUp]
        public void SetUp()
        {
            Mocks = new MockRepository();
            m_constructor = null;
            SetupImpl();
        }

        /// <summary>
        /// Creates the mocks of a test; runs before each test.
        /// </summary>
        protected abstract void SetupImpl();

        /// <summary>
        /// Stores the construction of the instance under test, which runs in replay.
        /// </summary>
        protected void StoreConstructor(Action constructor)
        {
            m_constructor = constructor;
        }

        /// <summary>
        /// Replays all mocks, runs the stored constructor and the body, then verifies all mocks.
        /// </summary>
        protected void ReplayAndVerify(Action body)
        {
            Mocks.ReplayAll();
            if (m_constructor != null)
            {
                m_constructor();
            }
            body();
            Mocks.VerifyAll();
        }
    }
}
