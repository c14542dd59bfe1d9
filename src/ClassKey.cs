using System;
using System.Globalization;
using Microsoft.Win32;

namespace changesize
{
    /// <summary>
    /// The licence. The trial starts at the first start and lasts sharewareDays; its date is kept
    /// in the registry under the program's own key, apart from the settings that Reset and
    /// Upgrade rewrite.
    /// </summary>
    public static class ClassKey
    {
        public struct KeyStruct
        {
            public int remainingDays;
            public int keyMaxDays;
        }

        public static readonly TimeSpan sharewareDays = TimeSpan.FromDays(30);

        public static KeyStruct keyStruct;

        public static bool activated;

        private const string trialStartName = "TrialStart";

        private const string trialStartFormat = "yyyy-MM-dd";

        public static void checkActivated()
        {
            keyStruct.keyMaxDays = sharewareDays.Days;
            keyStruct.remainingDays = 0;
            try
            {
                using (RegistryKey programKey = Registry.CurrentUser.CreateSubKey(ClassFontChange.programKeyName))
                {
                    if (programKey.GetValue(trialStartName) == null)
                    {
                        programKey.SetValue(trialStartName, DateTime.Today.ToString(trialStartFormat, CultureInfo.InvariantCulture));
                    }
                    DateTime trialStart = DateTime.ParseExact((string)programKey.GetValue(trialStartName), trialStartFormat,
                        CultureInfo.InvariantCulture);
                    int usedDays = (DateTime.Today - trialStart).Days;
                    // A start date later than today ends the trial instead of lengthening it.
                    if (usedDays >= 0)
                    {
                        keyStruct.remainingDays = Math.Max(sharewareDays.Days - usedDays, 0);
                    }
                }
            }
            catch
            {
            }
            activated = keyStruct.remainingDays > 0;
        }
    }
}
