using System;
using System.Windows.Forms;
using System.IO;
using System.Drawing;


namespace EvdaDex
{
    /// <summary>
    /// This control represents a label meant to show a path, the path is shortend 
    /// if it is wider than the label, then the middle directories are removed.
    /// </summary>
    public class PathLabel : Label
    {
        #region pathText

        private string pathText = "";

        /// <summary>
        /// Gets or sets the path the label shows,
        /// to support automatic path shortening.
        /// </summary>
        public string PathText
        {
            get
            {
                return pathText;
            }
            set
            {
                pathText = value;
                RecomputeText( );
            }
        }

        #endregion

        #region ShowPathText

        ///<summary>Enables or disables showing the path, if disabled this label works 
        /// just like any other label.</summary>
        private bool showPathText = true;
        ///<summary>
        ///Enables or disables showing the path, if disabled this label works 
        /// just like any other label.
        ///</summary>
        public bool ShowPathText
        {
            get
            {
                return showPathText;
            }
            set
            {
                showPathText = value;
            }
        }

        #endregion

        ///<summary> PathLabel constructor  </summary>
        public PathLabel()
        {
            // A resize changes the width the path is measured against, so the text is recomputed.
            SizeChanged += new EventHandler( PathLabel_SizeChanged );
            // The shortened text can still be wider than the label, so the label's own ellipsis
            // trims what remains.
            AutoEllipsis = true;
        }

        private void PathLabel_SizeChanged( object sender, EventArgs e )
        {
            RecomputeText( );
        }

        private void RecomputeText( )
        {
            // When disabled, Text is left as it was last set.
            if ( !showPathText )
            {
                return;
            }

            // Fewer than four separators leaves no middle folders to drop, and the slicing below
            // needs at least four to find its indexes.
            if ( ( HowManyOf( pathText, Path.DirectorySeparatorChar ) <= 3 ) || ( TextRenderer.MeasureText( pathText, Font ).Width <= Width ) )
            {
                Text = pathText;
                return;
            }

            // Keeps the root and first folder, then the last folder and file name. For example,
            // C:\a\b\c\d.txt becomes C:\a\...\c\d.txt. The result is not measured again.
            Text =
                    pathText.Substring( 0,
                        pathText.IndexOf( Path.DirectorySeparatorChar,
                            pathText.IndexOf( Path.DirectorySeparatorChar ) + 1 ) + 1 ) + @"..." +
                    pathText.Substring( pathText.LastIndexOf( Path.DirectorySeparatorChar,
                        pathText.LastIndexOf( Path.DirectorySeparatorChar ) - 1 ) );
        }

        private static int HowManyOf( string s, char ch )
        {
            var tmp = 0;

            // Each search starts one past the previous hit, so every separator is counted once.
            for ( var i = s.IndexOf( ch, 0 ); i != -1; i = s.IndexOf( ch, i + 1 ) )
            {
                tmp++;
            }

            return tmp;
        }
    }
}
