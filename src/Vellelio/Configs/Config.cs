namespace Vellelio.Configs
{
    class Config
    {
        // okolie vrchola, do ktoreho cesta nesmie vojst
        public static int vertexArea = 10;
        // sirka koridoru okolo starej cesty
        public static int movementArea = 40;
        // velkost mriezky A* (1000 x 1000)
        public static int fieldSize = 1000;

        // MaxDifMap
        public static int maxDifferent = 2;

        // merania
        public static int maxDepth = 4;
        public static int PathEqualityMaxDepth = 4;
        public static int PathEqualityTreshold = 10;

        // robot, pauza medzi operaciami v ms
        public static int robotFrequene = 100;

        // CoridorMap, 0 = koridor z alfa obalu, inak konvexny obal
        public static int coridorCreateType = 0;
        public static double alpha = -150;
        public static double alphaReal = -150;
        public static bool extendCoridor = true;
        public static bool drawBasicCorridors = true;
        public static bool drawExtendedCorridors = false;

        // vykreslovanie
        public static bool drawAlgoPath = false;
        public static bool drawOldPath = false;
        public static bool drawDiffPolygon = false;
        public static bool showPoligon = true;
        public static bool drawVertexBoundary = true;
    }
}
