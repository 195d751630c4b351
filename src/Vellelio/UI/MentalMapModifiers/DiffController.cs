/*
 * Handlers for buttons and a text box that change global drawing settings in Config. Each toggle
 * inverts one flag and then sets the button caption to the opposite action, so the caption reads
 * "Vypnut" while the flag is on and "Zapnut" while it is off.
 */
using System;
using Vellelio.UI;
using Vellelio.UI.Visual;
using Vellelio.Configs;
using Vellelio.MentalMap.CoridorObjects;
using Vellelio.Debug;

using Vellelio.MentalMap;
namespace Vellelio.UI.MentalMapModifiers
{
    class DiffController
    {
        public static void drawDiffPolygon(MaxDifMap MaxDiffController, System.Windows.Forms.Button mButton)
        {
            if (Config.drawDiffPolygon)
            {
                Config.drawDiffPolygon = false;
                mButton.Text = "Zapnut";
            }
            else
            {
                Config.drawDiffPolygon = true;
                mButton.Text = "Vypnut";
            }
        }
        public static void drawOriginalPath(MaxDifMap MaxDiffController, System.Windows.Forms.Button mButton)
        {
            if (Config.drawAlgoPath)
            {
                Config.drawAlgoPath = false;
                mButton.Text = "Zapnut";
            }
            else
            {
                Config.drawAlgoPath = true;
                mButton.Text = "Vypnut";
            }
        }

        public static void drawOldPath(MaxDifMap MaxDiffController, System.Windows.Forms.Button mButton)
        {
            if (Config.drawOldPath)
            {
                Config.drawOldPath = false;
                mButton.Text = "Zapnut";
            }
            else
            {
                Config.drawOldPath = true;
                mButton.Text = "Vypnut";
            }
        }
    

        /// <summary>
        /// Starts from the fallback 2 and overwrites it only when the text parses as an integer; a
        /// FormatException is logged and not rethrown.
        /// </summary>
        public static void changeDiffCount(MaxDifMap MaxDiffController, System.Windows.Forms.TextBox mTextBox)
        {
            int maxDifferent = 2;
            try
            {
                maxDifferent = Convert.ToInt32(mTextBox.Text);
            }
            catch (FormatException error)
            {
                MyDebug.print("! POZOR ! Zadalo sa zle číslo" + error.Source);
            }
            // Stored even after a failed parse, so "abc" resets the setting to 2 rather than
            // keeping its previous value, while "5" stores 5.
            Config.maxDifferent = maxDifferent;
        }
    }
}
