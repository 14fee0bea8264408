/*
 * Tracks a value moving between a start and an end and turns it into a clamped percentage. Update
 * stores the new value and calls the optional updater only when the value has risen since the last
 * update. It returns the updater's answer, or true when no call is made. Progress replaces the
 * updater through SetProgressUpdater, which ties an element into an aggregate.
 */
using System;

namespace FenleZa
{
    /// <summary>
    /// ProgressElement: manager do uploadu i downloadu.
    /// </summary>
    public class ProgressElement
    {

        //------ public methods ------
        public ProgressElement(int startValue, int endValue)
        {
            // Only equal bounds are rejected; the second test is already covered by the first, and
            // a start above the end is accepted.
            if (endValue - startValue == 0 || 
                (endValue == 0 && startValue == 0))
            {
                throw new ArgumentException("[ProgressElement] StartValue and EndValue has to be different!");
            }
            m_StartValue = startValue;
            m_EndValue = endValue;
            m_CurrentValue = m_StartValue;
            m_OldCurrentValue = m_StartValue;
        }

        /// <summary>
        /// Same checks and state as the other constructor, and it also sets the updater.
        /// </summary>
        public ProgressElement(int startValue, int endValue, Progress.ProgressCallback progressUpdater) 
        {
            if (endValue - startValue == 0 ||
                (endValue == 0 && startValue == 0))
            {
                throw new ArgumentException("[ProgressElement] StartValue and EndValue has to be different!");
            }
            m_StartValue = startValue;
            m_EndValue = endValue;
            m_CurrentValue = m_StartValue;
            m_OldCurrentValue = m_StartValue;

            m_ProgressUpdater = progressUpdater;
        }

        public void SetProgressUpdater(Progress.ProgressCallback progressUpdater)
        {
            m_ProgressUpdater = progressUpdater;
        }
        
        public bool Update(int newCurrentValue)
        {
            bool ret = true;

            m_CurrentValue = newCurrentValue;
            int currentProgress = CurrentProgress;

            //call delegate 
            if (newCurrentValue > m_OldCurrentValue && m_ProgressUpdater != null)  // wywoluj callback tylko w przypadku gdy wartosc bierzaca przekroczyla jakis max
            {
                ret = m_ProgressUpdater(currentProgress);
            }
            // Recorded on every call, so the next rise is measured from this value even if it went
            // down.
            m_OldCurrentValue = m_CurrentValue;

            return ret;
        }

        public int CurrentProgress 
        {
            get 
            {
                // Uses the value relative to startValue plus one, e.g. value 49 in range 0-100
                // gives 50; the result is clamped to 0-100.
                int currentProgress = ((int)m_CurrentValue - m_StartValue + 1) * 100 / (m_EndValue - m_StartValue);
                // Values past the end are capped, e.g. 100 in the range 0-100 gives 101 and is
                // capped to 100; values below the start give a negative result that becomes 0.
                if (currentProgress < 0)
                {
                    currentProgress = 0;
                }
                else if (currentProgress > 100)
                {
                    currentProgress = 100;
                }
                return currentProgress;
            }
        }

        //------ protected fileds ------
        protected int m_StartValue;

        protected int m_EndValue;

        protected int m_CurrentValue;

        protected int m_OldCurrentValue;

        protected Progress.ProgressCallback m_ProgressUpdater;
    } //class ProgressElement
} //namespace FenleZa
