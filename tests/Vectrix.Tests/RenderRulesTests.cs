/*
 * Checks the rules the pixel renderer rests on: ARGB arithmetic, z-buffer ordering, translucency,
 * clipping and fog, and the look of each shading type. Render draws one coloured triangle through
 * PxRenderer, and Colours counts the colours in a window inside it. The shading test compares
 * those counts and sampled pixels across shaders.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Vectrix.VxLib;
using Vectrix.VxLib.Bitmapping;
using Xunit;

namespace Vectrix.Tests
{
    /// <summary>
    /// The rules the pixel render rests on: colour blends, the z-buffer and the shading types.
    /// </summary>
    public class RenderRulesTests
    {
        [Fact]
        public void BlendsWorkInBothDirections()
        {
            // 0xC8 is 200 and 0x64 is 100, so an even blend gives 150 whichever colour comes
            // first.
            Assert.Equal(150, ARGB.getRed(ARGB.blend(0xFFC80000, 0xFF640000, 0.5f)));
            Assert.Equal(150, ARGB.getRed(ARGB.blend(0xFF640000, 0xFFC80000, 0.5f)));
            Assert.Equal(0xFFC80000, ARGB.blend(0xFFC80000, 0xFF640000, 0f));
            // At weight 1 the red is the second colour's 100, while the alpha 0x80 of the first
            // colour is kept.
            Assert.Equal(0x80640000, ARGB.blend(0x80C80000, 0xFF640000, 1f));

            // A byte opacity: 255 keeps the source, 0 gives the background.
            Assert.Equal(0xFF0000FFu, ARGB.blend(0xFF0000FF, 0xFFFF0000, (byte)255));
            Assert.Equal(0xFFFF0000u, ARGB.blend(0xFF0000FF, 0xFFFF0000, (byte)0));
            // Source alpha 0x80 is about half of 255, so roughly 127 of the red background shows
            // through; the range allows for rounding.
            Assert.InRange(ARGB.getRed(ARGB.blendByAlpha(0x800000FF, 0xFFFF0000)), 126, 128);

            // Four colours blend as two pairs, then the pair results.
            Assert.Equal(125, ARGB.getGreen(ARGB.blend(new uint[] { 0xFF000000, 0xFF00C800, 0xFF006400, 0xFF00C800 })));
            // 255 shared over three channels gives 85, or 0x55, in each one, and the alpha 0x40
            // stays as it was.
            Assert.Equal(0x40555555u, ARGB.toGrayscale(0x40FF0000));
            Assert.Equal(0x4000FFFFu, ARGB.invert(0x40FF0000));
        }

        [Fact]
        public void ZBufferKeepsTheNearestAndBlendsTranslucentSamples()
        {
            // A depth nearer zero is nearer the eye, so -100 wins over -500 and -900 whatever
            // order they are pushed in.
            var z = new ZBuffer(4, 4, -1, -2000);
            z.reset(0xFF000000);
            z.push(1, 1, -900, 0xFF0000FF);
            z.push(1, 1, -100, 0xFFFF0000);
            z.push(1, 1, -500, 0xFF00FF00);
            Assert.Equal(0xFFFF0000, z[1, 1]);

            // Half-transparent red at -100 over opaque blue pushed later at -900 still ends near
            // half of each, so the blend follows depth, not push order.
            z.push(2, 2, -100, 0x80FF0000);
            z.push(2, 2, -900, 0xFF0000FF);
            uint mix = z[2, 2];
            Assert.InRange(ARGB.getRed(mix), 120, 135);
            Assert.InRange(ARGB.getBlue(mix), 120, 135);

            // Pixels outside the buffer are dropped.
            z.push(4, 0, -100, 0xFFFFFFFF);
            z.push(0, -1, -100, 0xFFFFFFFF);
            Assert.Equal(0xFF000000, z[3, 0]);

            // Fog pulls a far sample toward the background more than a near one.
            z.push(0, 0, -1800, 0xFFFFFFFF);
            z.push(3, 3, -200, 0xFFFFFFFF);
            // Both samples were pushed before the flag was set, yet the reads below are fogged, so
            // fog is applied when a pixel is read.
            z.EnableDepthFog = true;
            Assert.True(ARGB.getRed(z[0, 0]) < 150);
            Assert.True(ARGB.getRed(z[3, 3]) > 250);
        }

        /// <summary>
        /// The triangle carries the requested shader in its attribute map. Fallback becomes the
        /// renderer's DefaultShader, which RENDERER_DEFAULT defers to, as the last assertions of
        /// the shading test show.
        /// </summary>
        static Bitmap Render(PxRenderer.ShadingType shader, uint c1, uint c2, uint c3, PxRenderer.ShadingType fallback = PxRenderer.ShadingType.FLAT)
        {
            var scene = new Scene("t", "a", new Camera(new Pointf4d(0, 0, 500), Pointf4d.ORIGO()), SceneTheme.SceneThemeType.DARK);
            scene.DisplayAxisSet = false;
            var tri = new TriangleShape(new Vertex(-40, -40, 0), new Vertex(40, -40, 0), new Vertex(-40, 40, 0));
            tri.Vertices[0].color = c1;
            tri.Vertices[1].color = c2;
            tri.Vertices[2].color = c3;
            tri.attr["shader"] = shader;
            scene.ClientRoot.addShape(tri);

            var renderer = new PxRenderer(new Bitmap(160, 120, PixelFormat.Format24bppRgb), new TextBox());
            renderer.DefaultShader = fallback;
            return renderer.renderScene(scene);
        }

        static int Colours(Bitmap bmp)
        {
            // A 20 by 20 window at x 48 to 67 and y 65 to 84, inside the drawn face; the result is
            // its number of distinct ARGB values.
            return Enumerable.Range(48, 20).SelectMany(x => Enumerable.Range(65, 20).Select(y => bmp.GetPixel(x, y).ToArgb())).Distinct().Count();
        }

        [Fact]
        public void EachShadingTypeDrawsItsOwnWay()
        {
            uint red = ARGB.fromColor(Color.Red), green = ARGB.fromColor(Color.Lime), blue = ARGB.fromColor(Color.Blue);

            var wire = Render(PxRenderer.ShadingType.WIREFRAME, red, red, red);
            Assert.Equal(Color.Black.ToArgb(), wire.GetPixel(60, 75).ToArgb());
            Assert.True(Ui.Count(wire, c => c.R > 60 && c.G < 30) > 100, "the edges are drawn");

            var flat = Render(PxRenderer.ShadingType.FLAT, red, green, blue);
            Assert.Equal(1, Colours(flat));

            var gouraud = Render(PxRenderer.ShadingType.GOURAUD, red, green, blue);
            Assert.True(Colours(gouraud) > 20);
            // One pixel near the red corner and one near the green corner, each expected to lean
            // toward its own corner's colour.
            var nearV1 = gouraud.GetPixel(44, 96);
            var nearV2 = gouraud.GetPixel(114, 97);
            Assert.True(nearV1.R > nearV1.G && nearV2.G > nearV2.R, "vertex colours are blended across the face");

            var lit = Render(PxRenderer.ShadingType.PHONG, red, red, red).GetPixel(60, 75);
            Assert.True(lit.R > lit.G && lit.ToArgb() != Color.Red.ToArgb(), "the light is applied to the face");

            var byDefault = Render(PxRenderer.ShadingType.RENDERER_DEFAULT, red, red, red, PxRenderer.ShadingType.WIREFRAME);
            Assert.Equal(Color.Black.ToArgb(), byDefault.GetPixel(60, 75).ToArgb());
            Assert.Equal(1, Colours(Render(PxRenderer.ShadingType.RENDERER_DEFAULT, red, green, blue)));
        }
    }
}
