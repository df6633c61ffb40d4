/*
 * User control with a status text and a looping storyboard. Showing it through its own Visibility
 * property starts the animation, and hiding it stops the animation.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

namespace ZENLARIX.FoldersSize
{
    public partial class AnimScan : UserControl
    {
        public AnimScan()
        {
            InitializeComponent();
        }

        public string StatusText
        {
            set
            {
                textBlock.Text = value;
            }
            get
            {
                return textBlock.Text;
            }
        }

        public void BeginAnim()
        {
            (Resources["StoryboardAnim"] as Storyboard).Begin();
        }

        public void StopAnim()
        {
            (Resources["StoryboardAnim"] as Storyboard).Stop();
        }

        /// <summary>
        /// The new keyword hides the base property rather than overriding it. Only assignments made
        /// through an AnimScan-typed reference start or stop the storyboard. Code that sets
        /// Visibility through a base-typed reference bypasses this.
        /// </summary>
        public new Visibility Visibility
        {
            set
            {
                base.Visibility = value;
                // Both Hidden and Collapsed stop the animation.
                if (value == Visibility.Visible)
                    BeginAnim();
                else
                    StopAnim();
            }
            get
            {
                return base.Visibility;
            }
        }
    }
}
