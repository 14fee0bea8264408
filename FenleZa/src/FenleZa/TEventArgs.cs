/*
 * Carries one value of type T with an event. Value has a public setter, so any handler can replace
 * the value that later readers of the same instance see.
 */
using System;

namespace FenleZa
{
    public class TEventArgs<T> : EventArgs
    {
        #region Fields

        private T m_Value;

        #endregion

        #region Constructors/Destructors

        public TEventArgs(T value)
        {
            m_Value = value;
        }

        #endregion

        #region Properties

        public T Value
        {
            get { return m_Value; }
            set { m_Value = value; }
        }

        #endregion
    }
}
