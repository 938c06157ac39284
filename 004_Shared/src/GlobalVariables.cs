/*
 * Static image-change lists shared by every request in the application domain.
 */
using System.Collections.Generic;

namespace Shared
{
    public static class GlobalVariables
    {
        public static List<long> RemovedImagesID = new List<long>();
        public static List<string> AddedImagesPath = new List<string>();
    }
}
