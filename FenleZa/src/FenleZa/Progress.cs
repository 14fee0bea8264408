/*
 * Combines several ProgressElements into one percentage. Adding an element redirects that
 * element's updater to OnElementProgressUpdate. That handler averages all elements and passes the
 * average on to the main callback only when it has risen.
 */
using System;
using System.Collections.Generic;

namespace FenleZa
{
    public class Progress
    {
        //------ event publishers ------

        public delegate bool ProgressCallback(int progress);

        //------ protected fileds ------

        protected int m_OldTotalProgress = 0;

        protected List<ProgressElement> m_ProgressElementList = new List<ProgressElement>();

        //for main callback
        private ProgressCallback m_ProgressCallback;

        //------ public methods ------

        public Progress(ProgressCallback progressCallback)
        {
            m_ProgressCallback = progressCallback;
        }

        public void AddProgressElement(ProgressElement element)
        {
            // Replaces any updater the element already had, so its updates now only feed the
            // average.
            element.SetProgressUpdater(OnElementProgressUpdate);
            m_ProgressElementList.Add(element);
        }

        public int TotalProgress 
        {
            get 
            {
                int totalProgress = 0;
                foreach (ProgressElement progressElement in m_ProgressElementList)
                {
                    totalProgress += progressElement.CurrentProgress;
                }
                // Integer average, e.g. elements at 40 and 71 give 111 / 2 = 55.
                return totalProgress/m_ProgressElementList.Count;
            }
        }

        //------ protected methods ------
        protected bool OnElementProgressUpdate(int progress)
        {
            int totalProgress = TotalProgress;
            bool result = true;
            // When the total has not risen, or no main callback is set, true is returned so the
            // element carries on. The stored total is still updated, so a fall lowers the mark the
            // next rise is compared with.
            if (totalProgress > m_OldTotalProgress && m_ProgressCallback != null)
            {
                result = m_ProgressCallback(totalProgress);
            }
            m_OldTotalProgress = totalProgress;
            return result;
        }

    }
}
