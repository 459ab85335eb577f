using System.Collections.Generic;

namespace RaltaVik
{
    public class RaltaVik
    {
        public RaltaVik()
        {
        }

        /// <summary>
        /// Appends one fixed type-name string to the caller's list; passing a null list throws
        /// NullReferenceException.
        /// </summary>
        public void GetPlugInType(ref List<string> list)
        {
            list.Add("RaltaVikAPI.LrdYouTube");
        }
    }
}
