/*
 * Static UI handlers that push text box values into Config or flip drawing and behaviour flags,
 * relabelling the button that triggered them. The number handlers fall back to a fixed default
 * when the text does not parse, so a bad entry still overwrites the previous setting.
 */
using System;
using Vellelio.UI;
using Vellelio.UI.Visual;
using Vellelio.GraphObjects;
using Vellelio.Configs;
using Vellelio.MentalMap.CoridorObjects;
using Vellelio.Debug;
using Vellelio.MentalMap;
namespace Vellelio.UI.MentalMapModifiers
{
    class CoridorMapController
    {

        internal static void alphaChange(CoridorMap CoridorController, System.Windows.Forms.TextBox mTextBox)
        {

            double alpha = -150;
            try
            {
                alpha = Convert.ToDouble(mTextBox.Text);
            }
            catch (FormatException error)
            {
                MyDebug.print("! POZOR ! Zadalo sa zle číslo" + error.Source);
            }

            Config.alpha = alpha;

        }
        internal static void movementAreaChange(CoridorMap CoridorController, System.Windows.Forms.TextBox mTextBox)
        {

            // Fallback for text that is not an integer. "12.5" or an empty box fails
            // Convert.ToInt32, so movementArea becomes 40.
            int area = 40;
            try
            {
                area = Convert.ToInt32(mTextBox.Text);
            }
            catch (FormatException error)
            {
                MyDebug.print("! POZOR ! Zadalo sa zle číslo" + error.Source);
            }

            Config.movementArea = area;

        }

        /// <summary>
        /// Each toggle sets its button to "Vypnut" while its flag is on and to "Zapnut" while it is
        /// off.
        /// </summary>
        internal static void extendCoridor(CoridorMap CoridorController, System.Windows.Forms.Button mButton)
        {
            if (Config.extendCoridor)
            {
                Config.extendCoridor = false;
                mButton.Text = "Zapnut";
            }
            else
            {
                Config.extendCoridor = true;
                mButton.Text = "Vypnut";
            }
        }

        internal static void alphaCircles(CoridorMap CoridorController, System.Windows.Forms.Button mButton)
        {
            if (CoridorController.drawAlphacircles)
            {
                CoridorController.drawAlphacircles = false;
                mButton.Text = "Zapnut";
            }
            else
            {
                CoridorController.drawAlphacircles = true;
                mButton.Text = "Vypnut";
            }
        }

        internal static void triangulation(CoridorMap CoridorController, System.Windows.Forms.Button mButton)
        {
            if (CoridorController.drawTriangulation)
            {
                CoridorController.drawTriangulation = false;
                mButton.Text = "Zapnut";
            }
            else
            {
                CoridorController.drawTriangulation = true;
                mButton.Text = "Vypnut";
            }
        }
    }
}
