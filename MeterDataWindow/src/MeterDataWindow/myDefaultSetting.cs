/*
 * Subclasses defaultSetting without adding members, so it behaves exactly like its base.
 */
using EuroSkaner;
namespace MeterDataWindow
{
    class myDefaultSetting : defaultSetting
    {
        /// <summary>
        /// The body is empty, so only the base parameterless constructor runs.
        /// </summary>
        public myDefaultSetting()
        {

        }
    }
}
