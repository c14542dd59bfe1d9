// Stand-in for the maker's licence check, which is not part of this project. It refuses every
// key, so the trial of ClassKey stays the only licence state.
namespace changesize
{
    public static class LicenceCheck
    {
        /// <summary>
        /// Checks a key typed on FormAbout's activation page. Always false.
        /// </summary>
        public static bool checkKey(string key)
        {
            return false;
        }
    }
}
