/*
 * Checks VxLib parts that no window uses: shape vertex and segment counts and bounds, morph
 * stepping, texture keying, tiling, smoothing and glyph text, light falloff, and BmpEditor and
 * QuickMap on 24-bit bitmaps. HalfAndHalf and Lit are small fixtures that several tests reuse.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using Vectrix.VxLib;
using Vectrix.VxLib.Bitmapping;
using Vectrix.VxLib.Light;
using Xunit;

namespace Vectrix.Tests
{
    /// <summary>
    /// The VxLib jobs that no window reaches: shapes, morphing, textures, lights and bitmaps.
    /// </summary>
    public class VxLibTests
    {
        [Fact]
        public void ParametricAndCompositeShapes()
        {
            var torus = new TorusShape(90, 8, 8);
            // 81 is 9 by 9, one more than each 8 argument.
            Assert.Equal(81, torus.Vertices.Count);
            Assert.Equal(90, torus.getConvexMax().x, 2);

            Assert.Equal(145 * 13, new TorusKnotShape().Vertices.Count);
            var flower = new FlowerShape(50);
            Assert.Equal(85 * 85, flower.Vertices.Count);
            Assert.InRange(flower.getConvexMax().x, 30, 50);
            Assert.InRange(new HelixShape(30, 2, 8, 8).getConvexMax().y, 79, 91);

            var sine = new SineQuadShape(100, 20, 4, 4);
            // The sine quad's peak equals its 20 argument, and its x starts at -50, half of 100.
            Assert.Equal(20, sine.getConvexMax().y, 3);
            Assert.Equal(-50, sine.getConvexMin().x, 3);
            var circle = new CircleShape(10, 8, 2);
            Assert.Equal(10, circle.getConvexMax().y, 3);
            Assert.All(circle.Vertices, v => Assert.Equal(0, v.z));

            var patch = new BezierPatchShape(90, 4);
            // The 25 vertices form a 5 by 5 grid, and the 40 segments are 5 lines of 4 in each
            // direction. The widest x is 45, half of 90.
            Assert.Equal(25, patch.Vertices.Count);
            Assert.Equal(40, patch.Segments.Count);
            Assert.Equal(16, patch.CoreVertices.Count);
            Assert.Equal(45, patch.Vertices.Max(v => v.x), 3);
            Assert.Equal(25, patch.clone().Vertices.Count);

            // Width 4 and height 2 are centred on the origin, giving x down to -2 and y up to 1.
            var box2 = new SimpleBox2dShape(4, 2);
            Assert.Equal(4, box2.Segments.Count);
            Assert.Equal(-2, box2.getConvexMin().x, 3);
            Assert.Equal(1, box2.getConvexMax().y, 3);
            Assert.Equal(12, new SimpleBox3dShape(2).Segments.Count);
            Assert.Equal(12, new SimpleGridShape(10, 5).Segments.Count);

            var cube = new SimpleCubeShape(2).asColorCube();
            Assert.Equal(12, cube.Triangles.Count);
            Assert.Equal(ARGB.fromColor(Color.White), cube.Vertices[6].color);
            Assert.Equal(1, cube.Vertices[6].x, 3);

            var normal = cube.Triangles[0].getNormal();
            cube.flip();
            // flip negates the first normal's z, and appendMirror doubles the 12 triangles to 24.
            Assert.Equal(-normal.z, cube.Triangles[0].getNormal().z, 4);
            cube.appendMirror();
            Assert.Equal(24, cube.Triangles.Count);
        }

        [Fact]
        public void MorphMovesVerticesOntoTheTargetInSteps()
        {
            var target = new QuadShape(20, 1, 1);
            // Vertex 0 starts at x -5 and its target is at -10, so each of the 4 steps moves it
            // 1.25. Two calls give -7.5.
            var morph = new VxMorph(new QuadShape(10, 1, 1), target, 4);
            morph.morph();
            morph.morph();
            Assert.Equal(-7.5f, morph.Vertices[0].x, 3);
            morph.morph();
            morph.morph();
            // Four calls still report morphing; the fifth call ends it with every vertex on the
            // target.
            Assert.True(morph.isMorphing);
            morph.morph();
            Assert.False(morph.isMorphing);
            for (int i = 0; i < 4; i++)
            {
                Assert.Equal(target.Vertices[i].x, morph.Vertices[i].x, 3);
                Assert.Equal(target.Vertices[i].y, morph.Vertices[i].y, 3);
            }

            // A target with another vertex count is ignored.
            morph.setTarget(new SphereShape(5, 4, 4), 2);
            Assert.False(morph.isMorphing);
        }

        static Bitmap HalfAndHalf(Color left, Color right)
        {
            var bmp = new Bitmap(4, 4, PixelFormat.Format24bppRgb);
            for (int x = 0; x < 4; x++)
                for (int y = 0; y < 4; y++)
                    bmp.SetPixel(x, y, x < 2 ? left : right);
            return bmp;
        }

        [Fact]
        public void TexturesKeyTileSmoothAndSpellText()
        {
            var tex = new Texture(HalfAndHalf(Color.Magenta, Color.Lime));
            Assert.Equal(0, ARGB.getAlpha(tex.getPixelAt(0.1f, 0.5f)));
            Assert.Equal(ARGB.fromColor(Color.Lime), tex.getPixelAt(0.9f, 0.5f));

            Assert.Equal(0, ARGB.getAlpha(tex.getPixelAt(0.4f, 0.5f)));
            // u 0.4 reads column 1 of 4, on the magenta side. With TilingX 2 it becomes 0.8 and
            // reads lime.
            tex.TilingX = 2;
            Assert.Equal(ARGB.fromColor(Color.Lime), tex.getPixelAt(0.4f, 0.5f));
            // A tiling of 0 reads back as 1.
            tex.TilingX = 0;
            Assert.Equal(1, tex.TilingX);

            // Smoothing fades the edge next to the keyed colour.
            tex.EnableSmoothing = true;
            Assert.InRange(ARGB.getAlpha(tex.getPixelAt(0.9f, 0.5f)), 1, 254);
            Assert.Equal(tex.AlphaFlag, tex.clone().AlphaFlag);

            // A new flag keys its own colour, in the texture and in its clone.
            var keyed = new Texture(HalfAndHalf(Color.Lime, Color.Blue)) { AlphaFlag = ARGB.fromColor(Color.Lime) };
            Assert.Equal(0, ARGB.getAlpha(keyed.getPixelAt(0.1f, 0.5f)));
            Assert.Equal(0, ARGB.getAlpha(keyed.clone().getPixelAt(0.1f, 0.5f)));

            // Smoothing averages only the neighbours inside the bitmap: the top row of a black
            // top half stays black.
            var topDown = new Bitmap(4, 8, PixelFormat.Format24bppRgb);
            for (int x = 0; x < 4; x++)
                for (int y = 0; y < 8; y++)
                    topDown.SetPixel(x, y, y < 4 ? Color.Black : Color.White);
            var smooth = new Texture(topDown) { EnableSmoothing = true };
            Assert.Equal(0, ARGB.getRed(smooth.getPixelAt(0.5f, 1f)));

            // A strip of 37 glyphs, 10 pixels wide with one separator each; glyph k is coloured k.
            var strip = new Bitmap(37 * 11, 6, PixelFormat.Format24bppRgb);
            using (var g = Graphics.FromImage(strip))
                for (int k = 0; k < 37; k++)
                    g.FillRectangle(new SolidBrush(Color.FromArgb(k * 6, 100, 0)), k * 11, 0, 11, 6);
            var lit = new LiteralTexture(strip, "Ab");
            Assert.Equal("LitTex 'ab'", lit.Label);
            // Label lowercases the text. The bitmap holds two glyphs of 10 pixels each, with the
            // separators left out.
            Assert.Equal(new Size(20, 6), lit.TextureBitmap.Size);
            // u 0.2 falls in the first glyph and reads glyph 11 for 'a'; u 0.75 falls in the
            // second and reads glyph 12 for 'b'.
            Assert.Equal(11 * 6, ARGB.getRed(lit.getPixelAt(0.2f, 0.5f)));
            Assert.Equal(12 * 6, ARGB.getRed(lit.getPixelAt(0.75f, 0.5f)));
        }

        static readonly Vectorf4d Toward = new Vectorf4d(0, 0, -1);
        static readonly uint Black = ARGB.fromColor(Color.Black), White = ARGB.fromColor(Color.White);

        /// <summary>
        /// Lights a black base colour and returns its red channel as the measure of brightness.
        /// </summary>
        static byte Lit(ILight light, Vectorf4d normal, Pointf4d point)
        {
            return ARGB.getRed(light.illuminate(Black, normal, point));
        }

        [Fact]
        public void LightsIlluminateByIntensityAngleAndDistance()
        {
            var ambient = new AmbientLight(White) { Intensity = 0.5f };
            // 255 * 0.5 is 127.5, which comes back as 127.
            Assert.Equal(127, Lit(ambient, Toward, Pointf4d.ORIGO()));

            var at = new Pointf4d(0, 0, 100);
            var diffuse = new DiffuseLight(at, White, 1000);
            Assert.Equal(237, Lit(diffuse, Toward, Pointf4d.ORIGO()));
            // The point at z -900 is 1000 from the light, the same as the third argument, and gets
            // 127. A normal along +z gets 0.
            Assert.Equal(127, Lit(diffuse, Toward, new Pointf4d(0, 0, -900)));
            Assert.Equal(0, Lit(diffuse, new Vectorf4d(0, 0, 1), Pointf4d.ORIGO()));

            var specular = new SpecularLight(at, White, 200, 1000);
            Assert.Equal(237, Lit(specular, Toward, Pointf4d.ORIGO()));
            Assert.Equal(0, Lit(specular, new Vectorf4d(1, 0, -1).normalize(), Pointf4d.ORIGO()));

            Assert.Equal(255, Lit(new ConstantLight(at, White), Toward, Pointf4d.ORIGO()));

            var phong = new PhongLight(at, White);
            byte full = Lit(phong, Toward, Pointf4d.ORIGO());
            Assert.True(full > 237);
            phong.Intensity = 0.5f;
            Assert.InRange(Lit(phong, Toward, Pointf4d.ORIGO()), full / 2 - 1, full / 2 + 1);
            phong.Intensity = 0;
            Assert.Equal(0, Lit(phong, Toward, Pointf4d.ORIGO()));

            // Translating the clone by 900 in z moves its diffuse part from 100 to 1000, while the
            // original light stays at 100.
            var moved = (PhongLight)phong.cloneTransform(Matrixf4d.translation(new Vectorf4d(0, 0, 900)));
            Assert.Equal(1000, moved.DiffuseComp.Position.z, 2);
            Assert.Equal(100, phong.DiffuseComp.Position.z, 2);
        }

        [Fact]
        public void BmpEditorAndQuickMapWorkOnAny24BitBitmap()
        {
            var bmp = HalfAndHalf(Color.Black, Color.White);
            var gray = BmpEditor.toGrayscale(HalfAndHalf(Color.Red, Color.Blue), BmpEditor.GrayscaleAlgorithm.GIMP);
            // GIMP weights gray pure red to 75 to 78, with equal channels. Average grays the pure
            // blue at (3, 0) to 85, which is 255 / 3.
            Assert.InRange(gray.GetPixel(0, 0).R, 75, 78);
            Assert.Equal(gray.GetPixel(0, 0).R, gray.GetPixel(0, 0).B);
            var avg = BmpEditor.toGrayscale(HalfAndHalf(Color.Red, Color.Blue), BmpEditor.GrayscaleAlgorithm.Average);
            Assert.InRange(avg.GetPixel(3, 0).G, 84, 86);

            var inv = BmpEditor.invert(bmp);
            Assert.Equal(Color.FromArgb(255, 255, 255), inv.GetPixel(0, 0));
            Assert.Same(bmp, BmpEditor.trivialCopy(bmp));
            // The source still has white at (3, 3), so invert returns a new bitmap and leaves its
            // input alone.
            Assert.Equal(Color.FromArgb(255, 255, 255), bmp.GetPixel(3, 3));

            // Blur works in place; the border is left as it is.
            Assert.Same(bmp, BmpEditor.blur(bmp));
            // (1, 1) borders the white column 2, so its blurred red lies strictly between 0 and
            // 255.
            Assert.InRange(bmp.GetPixel(1, 1).R, 1, 254);
            Assert.Equal(Color.FromArgb(0, 0, 0), bmp.GetPixel(0, 1));

            var q = new QuickMap(40, 40);
            q.Graphics.Clear(Color.White);
            q.lockBits();
            q.drawLineU(2, 5, 30, 5, Black);
            q.drawWuLineU(2, 20, 30, 24, Black, ARGB.fromColor(Color.Red));
            q.setPixelC(35, 35, Color.Lime);
            Assert.Equal(Black, q.getPixelU(16, 5));
            Assert.Equal(Color.Lime.ToArgb(), q.getPixelC(35, 35).ToArgb());
            // The Wu line runs from black to red, so its end at (30, 24) is redder than it is
            // green.
            Assert.True(ARGB.getRed(q.getPixelU(30, 24)) > ARGB.getGreen(q.getPixelU(30, 24)), "the gradient ends red");
            q.unlockBits();
            // A Bitmap made without a pixel format, which is 32-bit ARGB by default, is refused.
            // Assert.Throws needs exactly System.Exception.
            Assert.Throws<System.Exception>(() => new QuickMap(new Bitmap(4, 4)));
        }
    }
}
