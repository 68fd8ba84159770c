/*
 * Picks a fixed palette for light or dark scenes. The background is kept both as a packed ARGB
 * value and as a Color. Any type other than LIGHT gets the dark palette.
 */
namespace Vectrix.VxLib {

	public struct SceneTheme {

		public uint backgroundColor;
		public System.Drawing.Color backgroundColorC;
		public uint axisSetGridColor;
		public uint textColor;

		public SceneTheme(SceneThemeType tst) {
			if (tst == SceneThemeType.LIGHT) {
				backgroundColor = ARGB.fromColor(System.Drawing.Color.Gainsboro);
				backgroundColorC = System.Drawing.Color.Gainsboro;
				axisSetGridColor = ARGB.fromColor(System.Drawing.Color.Silver);
				textColor = ARGB.fromColor(System.Drawing.Color.Black);
			} else {
				backgroundColor = ARGB.fromColor(System.Drawing.Color.Black);
				backgroundColorC = System.Drawing.Color.Black;
				axisSetGridColor = ARGB.fromColor(System.Drawing.Color.DimGray);
				textColor = ARGB.fromColor(System.Drawing.Color.Gainsboro);
			}
		}

		public enum SceneThemeType { LIGHT, DARK }

	}

}
