/*
 * Drives the GIF and ZIP publish dialogs as a user would and checks the files they write using
 * ImageSharp. ClickCreate shows a dialog so that it loads the project's settings, then applies an
 * optional change to its controls. It then clicks Create and pumps the message loop so the work
 * finishes before the checks run.
 */
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.Formats.Png;
using SixLabors.ImageSharp.PixelFormats;
using Xunit;

namespace Spotter.Tests
{
    public class PublishGifZipTests
    {
        /// <summary>
        /// Shows the dialog, which loads the project's settings, makes the given change in it and
        /// clicks Create.
        /// </summary>
        private static void ClickCreate(Form form, System.Action change = null)
        {
            form.Show();
            Application.DoEvents();
            change?.Invoke();
            form.Controls.Find("_uiCreateBtn", true).OfType<Button>().Single().PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void GifHasAFrameForEachImageOfTheRowLoopsAsSetAndSharesTheTurn()
        {
            Project project = TestProjects.NewProject(6);
            project.PublishGifPath = Path.Combine(TestProjects.NewFolder(), "spin.gif");
            // A 3 second turn over 6 frames is 0.5 s a frame, which GIF stores as a delay of 50
            // hundredths.
            project.GIFLoopPeriod = 3;
            project.LaunchGifInBrowser = false;
            PublishGifForm form = new PublishGifForm(project);
            int changes = 0;
            // Counts ValuesChanged events; unticking the loop box should raise it once.
            form.ValuesChanged += (sender, message) => changes++;

            // Looping is on in a new project and is turned off in the dialog.
            ClickCreate(form, () => form.Controls.Find("_uiLoopCheck", true).OfType<CheckBox>().Single().Checked = false);

            using (Image<Rgba32> gif = SixLabors.ImageSharp.Image.Load<Rgba32>(project.PublishGifPath))
            {
                Assert.Equal(6, gif.Frames.Count);
                // With looping off, the repeat count is 1 rather than the 0 that ImageSharp uses
                // for endless looping.
                Assert.Equal(1, gif.Metadata.GetGifMetadata().RepeatCount);
                Assert.All(gif.Frames.Cast<ImageFrame<Rgba32>>(), f => Assert.Equal(50, f.Metadata.GetGifMetadata().FrameDelay));
            }
            Assert.False(project.LoopGif);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void ZipHoldsTheFramesReversedInTheChosenFormat()
        {
            Project project = TestProjects.NewProject(4);
            project.ZipFolder = TestProjects.NewFolder();
            project.ZipSKU = "SKU1";
            project.ZipFormat = InternalImageFormat.PNG;
            // Reversed order puts frame03 first in the numbered files SKU1_001 to SKU1_004.
            project.ZipReverseOrder = true;
            project.ZipFolderOpen = false;

            ClickCreate(new PublishZipForm(project));

            string folder = TestProjects.NewFolder();
            ZipFile.ExtractToDirectory(Path.Combine(project.ZipFolder, "SKU1.zip"), folder);
            // Names are sorted so that files[i] is the i-th file of the sequence.
            string[] files = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f).ToArray();
            Assert.Equal(new[] { "SKU1_001.png", "SKU1_002.png", "SKU1_003.png", "SKU1_004.png" }, files);
            for (int i = 0; i < 4; i++)
            {
                // File i holds frame 3 - i, so SKU1_001.png should have red near 60 and
                // SKU1_004.png near 0; the ±4 allows for the source frames being JPEG.
                using (Image<Rgba32> image = SixLabors.ImageSharp.Image.Load<Rgba32>(Path.Combine(folder, files[i]), out var format))
                {
                    Assert.Equal(PngFormat.Instance, format);
                    // Frame n is drawn with red 20 * n, so the last frame comes first.
                    Assert.InRange((int)image[0, 0].R, 20 * (3 - i) - 4, 20 * (3 - i) + 4);
                }
            }
        }
    }
}
