/*
 * Maps a small integer code to a pair of PG and VG fractions, used for ratio values in KeyWordDef.
 * The constructor turns percentages into fractions. GetPGVGLevel indexes the list that Initialize
 * fills, and calls Initialize while the initialized flag is false.
 */
using System.Collections.Generic;

namespace SelroFen
{
    public class PGVGLevels
    {
        public static bool initialized = false;
        public decimal PGLevel;
        public decimal VGLevel;
        private static List<PGVGLevels> PGVGList;

        private PGVGLevels(decimal pgLevel, decimal vgLevel)
        {
            this.PGLevel = pgLevel / 100;
            this.VGLevel = vgLevel / 100;
            return;
        }

        public static PGVGLevels GetPGVGLevel(decimal theIndex)
        {
            if (initialized == false)
            {
                Initialize();
            }
            // The decimal is truncated to int first; code 3 gives PG 0.70 and VG 0.30.
            return (PGVGList[(int) theIndex]);
        }

        private static void Initialize()
        {
            PGVGList = new List<PGVGLevels>();
            PGVGList.Add(new PGVGLevels(100, 0));
            PGVGList.Add(new PGVGLevels(80, 20));
            PGVGList.Add(new PGVGLevels(75, 25));
            PGVGList.Add(new PGVGLevels(70, 30));
            PGVGList.Add(new PGVGLevels(60, 40));
            PGVGList.Add(new PGVGLevels(50, 50));

            PGVGList.Add(new PGVGLevels(40, 60));
            PGVGList.Add(new PGVGLevels(30, 70));
            PGVGList.Add(new PGVGLevels(25, 75));
            PGVGList.Add(new PGVGLevels(20, 80));
            PGVGList.Add(new PGVGLevels(0, 100));

            // The last code, 11, gives 0 for both.
            PGVGList.Add(new PGVGLevels(0, 0));
            return;
        }


    } // public Class PGVGLevels
}
