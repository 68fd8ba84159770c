/*
 * Hosts an interactive 3D scene editor: the constructor creates the drawing bitmap and wireframe
 * renderer, the Load event fills the color lists and calls initialize, which builds the
 * Hello3dWorld scene, selects its ClientRoot, creates the mouse tracker and fills the item tree.
 * Almost every handler changes the scene, its camera or the selected shape and then calls render,
 * which draws the renderer's output into mainBmp and shows it in picFrame. The selection lives in
 * selectedItem and is mirrored into scene.SelectedShape by switchSelectedItem, which also enables
 * or disables the editing controls and refreshes the item panel. The tree, the clipboard buttons
 * and the mesh design tool all route their selection changes back through switchSelectedItem,
 * often indirectly through the AfterSelect and SelectedIndexChanged events.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using Vectrix.VxLib;

namespace Vectrix
{
	/// <summary>
	/// Main GUI for Vectrix
	/// </summary>
	public class frmGUI : System.Windows.Forms.Form
	{
		#region GUI
		
		//instance vars
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Off-screen canvas of 400x325 that picFrame displays; the renderer's 400x300 frame is
		/// drawn 25 pixels down, leaving a strip at the top for the title text.
		/// </summary>
		private System.Drawing.Bitmap mainBmp;
		/// <summary>
		/// Mouse tracker for picFrame; it is null until initialize runs, so the mouse handlers
		/// depend on initialize having completed.
		/// </summary>
		private Tracker3d trc3d;
		private System.Drawing.Graphics mainGraphics;
		/// <summary>
		/// The scene holding the camera, theme, light source, shape tree and mesh design tool;
		/// every handler reaches these through this field.
		/// </summary>
		private VxLib.Hello3dWorld scene;
		/// <summary>
		/// Animation timer; its 30 ms interval is set in InitializeComponent and it is enabled only
		/// while chkAnimate is checked.
		/// </summary>
		private System.Windows.Forms.Timer tmrAnimate;
		/// <summary>
		/// Renderer whose renderScene output is copied into mainBmp; the menu toggles set its
		/// backCulling and screenClipping flags.
		/// </summary>
		private VxLib.RendererBase renderer;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.CheckBox chkAnimate;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.TreeView treeItems;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel1;
		private System.Windows.Forms.StatusBarPanel statusBarPanel2;
		private System.Windows.Forms.StatusBarPanel statusBarPanel3;
		private System.Windows.Forms.StatusBarPanel statusBarPanel4;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.TabPage tabPage7;
		private System.Windows.Forms.TabPage tabPage8;
		private System.Windows.Forms.TabPage tabPage9;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TabControl tabItem;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Button btnTransform;
		private System.Windows.Forms.NumericUpDown numSX;
		private System.Windows.Forms.NumericUpDown numSY;
		private System.Windows.Forms.NumericUpDown numSZ;
		private System.Windows.Forms.TabControl tabTransformations;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.NumericUpDown numRD;
		private System.Windows.Forms.CheckBox chkRX;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.CheckBox chkRZ;
		private System.Windows.Forms.CheckBox chkRY;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.NumericUpDown numTX;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.NumericUpDown numTY;
		private System.Windows.Forms.NumericUpDown numTZ;
		private System.Windows.Forms.Label lblMatrix;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TabControl tabNew;
		private System.Windows.Forms.NumericUpDown numXres;
		private System.Windows.Forms.NumericUpDown numYres;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.NumericUpDown numQuadSide;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.TextBox txtNewLbl;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.NumericUpDown numCubeSide;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.TabPage tabPage10;
		private System.Windows.Forms.TabPage tabPage11;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.NumericUpDown numSphereRad;
		private System.Windows.Forms.NumericUpDown numConeRad;
		private System.Windows.Forms.NumericUpDown numConeH;
		private System.Windows.Forms.CheckBox chkConeR;
		private System.Windows.Forms.CheckBox chkCylR;
		private System.Windows.Forms.NumericUpDown numCylH;
		private System.Windows.Forms.NumericUpDown numCylRad;
		private System.Windows.Forms.ComboBox ddNewColor;
		private System.Windows.Forms.TabPage tabPage12;
		private System.Windows.Forms.TabPage tabPage13;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Button btnMdInc;
		private System.Windows.Forms.Button btnMdDec;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Button btnMdSel;
		private System.Windows.Forms.NumericUpDown numMdZ;
		private System.Windows.Forms.NumericUpDown numMdY;
		private System.Windows.Forms.NumericUpDown numMdX;
		private System.Windows.Forms.Button btnMdTransform;
		private System.Windows.Forms.Button btnMdIncB;
		private System.Windows.Forms.Button btnMdDecB;
		private System.Windows.Forms.TabPage tabPage14;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.RadioButton rbtnMdFace;
		private System.Windows.Forms.RadioButton rbtnMdPoint;
		private System.Windows.Forms.Button btnMdDeSel;
		private System.Windows.Forms.RadioButton rbnFaceF;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.TabPage tabTransform;
		private System.Windows.Forms.TabPage tabMDm;
		private System.Windows.Forms.TabControl tabMD;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem mnuCamXY;
		private System.Windows.Forms.MenuItem mnuCamYZ;
		private System.Windows.Forms.MenuItem mnuCamXZ;
		private System.Windows.Forms.MenuItem mnuExit;
		private System.Windows.Forms.MenuItem mnuSaveImg;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem20;
		private System.Windows.Forms.MenuItem menuItem21;
		private System.Windows.Forms.MenuItem menuItem22;
		private System.Windows.Forms.MenuItem menuItem23;
		private System.Windows.Forms.SaveFileDialog svImg;
		private System.Windows.Forms.StatusBar stsRend;
		private System.Windows.Forms.MenuItem mnuMain;
		private System.Windows.Forms.MenuItem mnuDispRend;
		private System.Windows.Forms.MenuItem mnuBFC;
		private System.Windows.Forms.MenuItem mnuClipping;
		private System.Windows.Forms.MenuItem mnuProjOrth;
		private System.Windows.Forms.MenuItem mnuProjPersp;
		private System.Windows.Forms.MenuItem mnuLensTele;
		private System.Windows.Forms.MenuItem mnuLensNorm;
		private System.Windows.Forms.MenuItem mnuLensWA;
		private System.Windows.Forms.Label lblIPolys;
		private System.Windows.Forms.Label lblCol;
		private System.Windows.Forms.Label lblChild;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.PictureBox picTBump;
		private System.Windows.Forms.PictureBox picTTex;
		/// <summary>
		/// Shape currently being edited; when it equals scene.ClientRoot, the transform, mesh and
		/// clipboard controls are disabled.
		/// </summary>
		private Shape selectedItem;
		/// <summary>
		/// Tick counts taken around each frame in render, from which updateStatusBar derives its
		/// timing figures.
		/// </summary>
		private long start;
		private long stop;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.TextBox txtClip;
		private System.Windows.Forms.MenuItem mnuAbout;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Button btnPxRend;
		private System.Windows.Forms.TextBox txtPxTitle;
		private System.Windows.Forms.NumericUpDown numOpac;
		private System.Windows.Forms.NumericUpDown numInt;
		private System.Windows.Forms.ComboBox ddMdEdCol;
		private System.Windows.Forms.Button btnMdColSet;
		private System.Windows.Forms.Label lblShading;
		private System.Windows.Forms.MenuItem mnuAxis;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem mnuThemeL;
		private System.Windows.Forms.MenuItem mnuThemeD;
		private System.Windows.Forms.Button btnPasteDel;
		private System.Windows.Forms.Button btnCopyRec;
		private System.Windows.Forms.PictureBox pictureBox9;
		private System.Windows.Forms.PictureBox pictureBox8;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.PictureBox picNewCol;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnCut;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnFocus;
		private System.Windows.Forms.Button btnPaste;
		private System.Windows.Forms.Button btnPanC;
		private System.Windows.Forms.Button btnPanU;
		private System.Windows.Forms.Button btnPanD;
		private System.Windows.Forms.Button btnPanR;
		private System.Windows.Forms.Button btnPanL;
		private System.Windows.Forms.Button btnYM;
		private System.Windows.Forms.Button btnYP;
		private System.Windows.Forms.Button btnPM;
		private System.Windows.Forms.Button btnRP;
		private System.Windows.Forms.Button btnRM;
		private System.Windows.Forms.Button btnPP;
		private System.Windows.Forms.Button btnCamM;
		private System.Windows.Forms.Button btnCamP;
		private System.Windows.Forms.PictureBox picTex;
		private System.Windows.Forms.PictureBox picFrame;
		private System.Windows.Forms.RadioButton rbtnCamPan;
		private System.Windows.Forms.RadioButton rbtnCamS;
		private System.Windows.Forms.RadioButton rbtnCamT;
		private System.Windows.Forms.Button btnMxClear;
		private System.Windows.Forms.PictureBox pictureBox7;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Holds cut or copied shapes and writes its summary into txtClip; updateItemView enables
		/// the paste buttons from its hasObject result.
		/// </summary>
		private ClipBoard clipBoard;
		
		///////////////////////
		
		public frmGUI()
		{
			//
			// Required for Windows Form Designer support
			InitializeComponent();

			//initialize vars
			this.mainBmp = new Bitmap(400, 325, PixelFormat.Format24bppRgb);
			// All drawing in render and initialize goes through this Graphics, so mainBmp must
			// exist before it is created.
			this.mainGraphics = Graphics.FromImage(mainBmp);
			// 400x300 plus the 25-pixel offset used in render exactly fills the 400x325 mainBmp.
			this.renderer = new VxLib.WfRenderer(
				new System.Drawing.Bitmap(400 , 300, PixelFormat.Format24bppRgb));

			// Created after InitializeComponent, because txtClip must already exist.
			this.clipBoard = new ClipBoard(this.txtClip);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not from the finalizer.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			// The base Form then disposes its controls and window handle.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGUI));
			this.tmrAnimate = new System.Windows.Forms.Timer(this.components);
			this.treeItems = new System.Windows.Forms.TreeView();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.picTBump = new System.Windows.Forms.PictureBox();
			this.picTTex = new System.Windows.Forms.PictureBox();
			this.lblShading = new System.Windows.Forms.Label();
			this.numOpac = new System.Windows.Forms.NumericUpDown();
			this.btnPasteDel = new System.Windows.Forms.Button();
			this.btnCopyRec = new System.Windows.Forms.Button();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.lblChild = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.lblIPolys = new System.Windows.Forms.Label();
			this.lblCol = new System.Windows.Forms.Label();
			this.tabItem = new System.Windows.Forms.TabControl();
			this.tabTransform = new System.Windows.Forms.TabPage();
			this.btnTransform = new System.Windows.Forms.Button();
			this.tabTransformations = new System.Windows.Forms.TabControl();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.label23 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.numSZ = new System.Windows.Forms.NumericUpDown();
			this.numSY = new System.Windows.Forms.NumericUpDown();
			this.label19 = new System.Windows.Forms.Label();
			this.numSX = new System.Windows.Forms.NumericUpDown();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.label28 = new System.Windows.Forms.Label();
			this.chkRY = new System.Windows.Forms.CheckBox();
			this.chkRZ = new System.Windows.Forms.CheckBox();
			this.chkRX = new System.Windows.Forms.CheckBox();
			this.numRD = new System.Windows.Forms.NumericUpDown();
			this.label18 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.numTZ = new System.Windows.Forms.NumericUpDown();
			this.numTY = new System.Windows.Forms.NumericUpDown();
			this.numTX = new System.Windows.Forms.NumericUpDown();
			this.label27 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnMxClear = new System.Windows.Forms.Button();
			this.lblMatrix = new System.Windows.Forms.Label();
			this.tabMDm = new System.Windows.Forms.TabPage();
			this.tabMD = new System.Windows.Forms.TabControl();
			this.tabPage12 = new System.Windows.Forms.TabPage();
			this.pictureBox9 = new System.Windows.Forms.PictureBox();
			this.pictureBox8 = new System.Windows.Forms.PictureBox();
			this.rbnFaceF = new System.Windows.Forms.RadioButton();
			this.pictureBox6 = new System.Windows.Forms.PictureBox();
			this.label47 = new System.Windows.Forms.Label();
			this.btnMdInc = new System.Windows.Forms.Button();
			this.btnMdDeSel = new System.Windows.Forms.Button();
			this.btnMdSel = new System.Windows.Forms.Button();
			this.btnMdIncB = new System.Windows.Forms.Button();
			this.btnMdDec = new System.Windows.Forms.Button();
			this.btnMdDecB = new System.Windows.Forms.Button();
			this.rbtnMdFace = new System.Windows.Forms.RadioButton();
			this.rbtnMdPoint = new System.Windows.Forms.RadioButton();
			this.tabPage13 = new System.Windows.Forms.TabPage();
			this.btnMdTransform = new System.Windows.Forms.Button();
			this.numMdZ = new System.Windows.Forms.NumericUpDown();
			this.numMdY = new System.Windows.Forms.NumericUpDown();
			this.numMdX = new System.Windows.Forms.NumericUpDown();
			this.label21 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.tabPage14 = new System.Windows.Forms.TabPage();
			this.btnMdColSet = new System.Windows.Forms.Button();
			this.ddMdEdCol = new System.Windows.Forms.ComboBox();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.picNewCol = new System.Windows.Forms.PictureBox();
			this.ddNewColor = new System.Windows.Forms.ComboBox();
			this.label35 = new System.Windows.Forms.Label();
			this.txtNewLbl = new System.Windows.Forms.TextBox();
			this.btnAdd = new System.Windows.Forms.Button();
			this.label29 = new System.Windows.Forms.Label();
			this.numYres = new System.Windows.Forms.NumericUpDown();
			this.numXres = new System.Windows.Forms.NumericUpDown();
			this.tabNew = new System.Windows.Forms.TabControl();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.label34 = new System.Windows.Forms.Label();
			this.numQuadSide = new System.Windows.Forms.NumericUpDown();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label37 = new System.Windows.Forms.Label();
			this.numCubeSide = new System.Windows.Forms.NumericUpDown();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.label38 = new System.Windows.Forms.Label();
			this.numSphereRad = new System.Windows.Forms.NumericUpDown();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.chkConeR = new System.Windows.Forms.CheckBox();
			this.numConeH = new System.Windows.Forms.NumericUpDown();
			this.label40 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.numConeRad = new System.Windows.Forms.NumericUpDown();
			this.tabPage11 = new System.Windows.Forms.TabPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.chkCylR = new System.Windows.Forms.CheckBox();
			this.numCylH = new System.Windows.Forms.NumericUpDown();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.numCylRad = new System.Windows.Forms.NumericUpDown();
			this.label36 = new System.Windows.Forms.Label();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnCut = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnFocus = new System.Windows.Forms.Button();
			this.btnPaste = new System.Windows.Forms.Button();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.txtClip = new System.Windows.Forms.TextBox();
			this.chkAnimate = new System.Windows.Forms.CheckBox();
			this.btnClear = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.btnPanC = new System.Windows.Forms.Button();
			this.btnPanU = new System.Windows.Forms.Button();
			this.btnPanD = new System.Windows.Forms.Button();
			this.btnPanR = new System.Windows.Forms.Button();
			this.btnPanL = new System.Windows.Forms.Button();
			this.btnYM = new System.Windows.Forms.Button();
			this.btnYP = new System.Windows.Forms.Button();
			this.btnPM = new System.Windows.Forms.Button();
			this.btnRP = new System.Windows.Forms.Button();
			this.btnRM = new System.Windows.Forms.Button();
			this.btnPP = new System.Windows.Forms.Button();
			this.btnCamM = new System.Windows.Forms.Button();
			this.btnCamP = new System.Windows.Forms.Button();
			this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
			this.mnuMain = new System.Windows.Forms.MenuItem();
			this.mnuSaveImg = new System.Windows.Forms.MenuItem();
			this.menuItem23 = new System.Windows.Forms.MenuItem();
			this.mnuExit = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuProjOrth = new System.Windows.Forms.MenuItem();
			this.mnuProjPersp = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.mnuLensTele = new System.Windows.Forms.MenuItem();
			this.mnuLensNorm = new System.Windows.Forms.MenuItem();
			this.mnuLensWA = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.mnuCamXY = new System.Windows.Forms.MenuItem();
			this.mnuCamYZ = new System.Windows.Forms.MenuItem();
			this.mnuCamXZ = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.mnuBFC = new System.Windows.Forms.MenuItem();
			this.mnuClipping = new System.Windows.Forms.MenuItem();
			this.mnuDispRend = new System.Windows.Forms.MenuItem();
			this.mnuAxis = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();
			this.menuItem16 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.mnuThemeL = new System.Windows.Forms.MenuItem();
			this.mnuThemeD = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem20 = new System.Windows.Forms.MenuItem();
			this.menuItem21 = new System.Windows.Forms.MenuItem();
			this.menuItem22 = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.mnuAbout = new System.Windows.Forms.MenuItem();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel3 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel4 = new System.Windows.Forms.StatusBarPanel();
			this.stsRend = new System.Windows.Forms.StatusBar();
			this.svImg = new System.Windows.Forms.SaveFileDialog();
			this.btnPxRend = new System.Windows.Forms.Button();
			this.txtPxTitle = new System.Windows.Forms.TextBox();
			this.numInt = new System.Windows.Forms.NumericUpDown();
			this.picTex = new System.Windows.Forms.PictureBox();
			this.picFrame = new System.Windows.Forms.PictureBox();
			this.rbtnCamPan = new System.Windows.Forms.RadioButton();
			this.rbtnCamT = new System.Windows.Forms.RadioButton();
			this.rbtnCamS = new System.Windows.Forms.RadioButton();
			this.pictureBox7 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTBump)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTTex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOpac)).BeginInit();
			this.tabItem.SuspendLayout();
			this.tabTransform.SuspendLayout();
			this.tabTransformations.SuspendLayout();
			this.tabPage7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSX)).BeginInit();
			this.tabPage8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRD)).BeginInit();
			this.tabPage9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numTZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numTX)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.tabMDm.SuspendLayout();
			this.tabMD.SuspendLayout();
			this.tabPage12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
			this.tabPage13.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMdZ)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMdY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numMdX)).BeginInit();
			this.tabPage14.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picNewCol)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numYres)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numXres)).BeginInit();
			this.tabNew.SuspendLayout();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numQuadSide)).BeginInit();
			this.tabPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCubeSide)).BeginInit();
			this.tabPage6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSphereRad)).BeginInit();
			this.tabPage10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numConeH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numConeRad)).BeginInit();
			this.tabPage11.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCylH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numCylRad)).BeginInit();
			this.groupBox7.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numInt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picTex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picFrame)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
			this.SuspendLayout();
			// 
			// tmrAnimate
			// 
			this.tmrAnimate.Interval = 30;
			this.tmrAnimate.Tick += new System.EventHandler(this.tmrAnimate_Tick);
			// 
			// treeItems
			// 
			this.treeItems.ForeColor = System.Drawing.Color.Black;
			this.treeItems.HideSelection = false;
			this.treeItems.LineColor = System.Drawing.Color.DimGray;
			this.treeItems.Location = new System.Drawing.Point(10, 20);
			this.treeItems.Name = "treeItems";
			this.treeItems.Size = new System.Drawing.Size(185, 298);
			this.treeItems.TabIndex = 3;
			this.treeItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeItems_AfterSelect);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.pictureBox7);
			this.groupBox2.Controls.Add(this.picTBump);
			this.groupBox2.Controls.Add(this.picTTex);
			this.groupBox2.Controls.Add(this.lblShading);
			this.groupBox2.Controls.Add(this.numOpac);
			this.groupBox2.Controls.Add(this.btnPasteDel);
			this.groupBox2.Controls.Add(this.btnCopyRec);
			this.groupBox2.Controls.Add(this.textBox2);
			this.groupBox2.Controls.Add(this.treeItems);
			this.groupBox2.Controls.Add(this.lblChild);
			this.groupBox2.Controls.Add(this.lblType);
			this.groupBox2.Controls.Add(this.lblIPolys);
			this.groupBox2.Controls.Add(this.lblCol);
			this.groupBox2.Controls.Add(this.tabItem);
			this.groupBox2.Controls.Add(this.btnDelete);
			this.groupBox2.Controls.Add(this.btnCut);
			this.groupBox2.Controls.Add(this.btnCopy);
			this.groupBox2.Controls.Add(this.btnFocus);
			this.groupBox2.Controls.Add(this.btnPaste);
			this.groupBox2.Controls.Add(this.groupBox7);
			this.groupBox2.Location = new System.Drawing.Point(415, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(440, 545);
			this.groupBox2.TabIndex = 7;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "ITEM BROWSER";
			// 
			// picTBump
			// 
			this.picTBump.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picTBump.Location = new System.Drawing.Point(266, 147);
			this.picTBump.Name = "picTBump";
			this.picTBump.Size = new System.Drawing.Size(60, 60);
			this.picTBump.TabIndex = 53;
			this.picTBump.TabStop = false;
			// 
			// picTTex
			// 
			this.picTTex.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picTTex.BackgroundImage")));
			this.picTTex.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.picTTex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picTTex.Location = new System.Drawing.Point(201, 147);
			this.picTTex.Name = "picTTex";
			this.picTTex.Size = new System.Drawing.Size(60, 60);
			this.picTTex.TabIndex = 52;
			this.picTTex.TabStop = false;
			// 
			// lblShading
			// 
			this.lblShading.AutoSize = true;
			this.lblShading.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblShading.Location = new System.Drawing.Point(265, 111);
			this.lblShading.Name = "lblShading";
			this.lblShading.Size = new System.Drawing.Size(11, 13);
			this.lblShading.TabIndex = 51;
			this.lblShading.Text = "#";
			// 
			// numOpac
			// 
			this.numOpac.ForeColor = System.Drawing.Color.MediumBlue;
			this.numOpac.Increment = new decimal(new int[] {10, 0, 0, 0});
			this.numOpac.Location = new System.Drawing.Point(266, 74);
			this.numOpac.Maximum = new decimal(new int[] {255, 0, 0, 0});
			this.numOpac.Name = "numOpac";
			this.numOpac.Size = new System.Drawing.Size(45, 21);
			this.numOpac.TabIndex = 49;
			this.numOpac.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numOpac.ValueChanged += new System.EventHandler(this.numOpac_ValueChanged);
			// 
			// btnPasteDel
			// 
			this.btnPasteDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPasteDel.Image = ((System.Drawing.Image)(resources.GetObject("btnPasteDel.Image")));
			this.btnPasteDel.Location = new System.Drawing.Point(366, 222);
			this.btnPasteDel.Name = "btnPasteDel";
			this.btnPasteDel.Size = new System.Drawing.Size(25, 25);
			this.btnPasteDel.TabIndex = 48;
			this.btnPasteDel.Click += new System.EventHandler(this.btnPasteDel_Click);
			// 
			// btnCopyRec
			// 
			this.btnCopyRec.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCopyRec.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyRec.Image")));
			this.btnCopyRec.Location = new System.Drawing.Point(306, 222);
			this.btnCopyRec.Name = "btnCopyRec";
			this.btnCopyRec.Size = new System.Drawing.Size(25, 25);
			this.btnCopyRec.TabIndex = 47;
			this.btnCopyRec.Click += new System.EventHandler(this.btnCopyRec_Click);
			// 
			// textBox2
			// 
			this.textBox2.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox2.Location = new System.Drawing.Point(205, 20);
			this.textBox2.Multiline = true;
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(60, 104);
			this.textBox2.TabIndex = 46;
			this.textBox2.Text = "Type :\r\nPolys:\r\n\r\nARGB:\r\nOpacity:\r\n\r\nChildren:\r\nShading:";
			// 
			// lblChild
			// 
			this.lblChild.AutoSize = true;
			this.lblChild.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblChild.Location = new System.Drawing.Point(265, 98);
			this.lblChild.Name = "lblChild";
			this.lblChild.Size = new System.Drawing.Size(11, 13);
			this.lblChild.TabIndex = 33;
			this.lblChild.Text = "#";
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.ForeColor = System.Drawing.Color.Black;
			this.lblType.Location = new System.Drawing.Point(265, 23);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(11, 13);
			this.lblType.TabIndex = 30;
			this.lblType.Text = "#";
			// 
			// lblIPolys
			// 
			this.lblIPolys.AutoSize = true;
			this.lblIPolys.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblIPolys.Location = new System.Drawing.Point(265, 36);
			this.lblIPolys.Name = "lblIPolys";
			this.lblIPolys.Size = new System.Drawing.Size(11, 13);
			this.lblIPolys.TabIndex = 35;
			this.lblIPolys.Text = "#";
			// 
			// lblCol
			// 
			this.lblCol.AutoSize = true;
			this.lblCol.ForeColor = System.Drawing.Color.MediumBlue;
			this.lblCol.Location = new System.Drawing.Point(265, 58);
			this.lblCol.Name = "lblCol";
			this.lblCol.Size = new System.Drawing.Size(11, 13);
			this.lblCol.TabIndex = 31;
			this.lblCol.Text = "#";
			// 
			// tabItem
			// 
			this.tabItem.Controls.Add(this.tabTransform);
			this.tabItem.Controls.Add(this.tabMDm);
			this.tabItem.Controls.Add(this.tabPage1);
			this.tabItem.Location = new System.Drawing.Point(9, 324);
			this.tabItem.Name = "tabItem";
			this.tabItem.SelectedIndex = 0;
			this.tabItem.Size = new System.Drawing.Size(425, 215);
			this.tabItem.TabIndex = 8;
			this.tabItem.SelectedIndexChanged += new System.EventHandler(this.tabItem_SelectedIndexChanged);
			// 
			// tabTransform
			// 
			this.tabTransform.Controls.Add(this.btnTransform);
			this.tabTransform.Controls.Add(this.tabTransformations);
			this.tabTransform.Controls.Add(this.groupBox1);
			this.tabTransform.Location = new System.Drawing.Point(4, 22);
			this.tabTransform.Name = "tabTransform";
			this.tabTransform.Size = new System.Drawing.Size(417, 189);
			this.tabTransform.TabIndex = 1;
			this.tabTransform.Text = "Transform";
			// 
			// btnTransform
			// 
			this.btnTransform.ForeColor = System.Drawing.Color.Black;
			this.btnTransform.Location = new System.Drawing.Point(64, 126);
			this.btnTransform.Name = "btnTransform";
			this.btnTransform.Size = new System.Drawing.Size(115, 23);
			this.btnTransform.TabIndex = 21;
			this.btnTransform.Text = "Transform";
			this.btnTransform.Click += new System.EventHandler(this.btnTransform_Click);
			// 
			// tabTransformations
			// 
			this.tabTransformations.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabTransformations.Controls.Add(this.tabPage7);
			this.tabTransformations.Controls.Add(this.tabPage8);
			this.tabTransformations.Controls.Add(this.tabPage9);
			this.tabTransformations.Location = new System.Drawing.Point(0, 0);
			this.tabTransformations.Name = "tabTransformations";
			this.tabTransformations.SelectedIndex = 0;
			this.tabTransformations.Size = new System.Drawing.Size(220, 125);
			this.tabTransformations.TabIndex = 0;
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.label23);
			this.tabPage7.Controls.Add(this.label20);
			this.tabPage7.Controls.Add(this.label16);
			this.tabPage7.Controls.Add(this.numSZ);
			this.tabPage7.Controls.Add(this.numSY);
			this.tabPage7.Controls.Add(this.label19);
			this.tabPage7.Controls.Add(this.numSX);
			this.tabPage7.Location = new System.Drawing.Point(4, 25);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(212, 96);
			this.tabPage7.TabIndex = 0;
			this.tabPage7.Text = "Scale";
			// 
			// label23
			// 
			this.label23.ForeColor = System.Drawing.Color.Green;
			this.label23.Location = new System.Drawing.Point(95, 35);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(15, 20);
			this.label23.TabIndex = 39;
			this.label23.Text = "Y";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label20
			// 
			this.label20.ForeColor = System.Drawing.Color.Blue;
			this.label20.Location = new System.Drawing.Point(95, 60);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(15, 15);
			this.label20.TabIndex = 38;
			this.label20.Text = "Z";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label16
			// 
			this.label16.ForeColor = System.Drawing.Color.Red;
			this.label16.Location = new System.Drawing.Point(95, 10);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(15, 20);
			this.label16.TabIndex = 37;
			this.label16.Text = "X";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// numSZ
			// 
			this.numSZ.DecimalPlaces = 1;
			this.numSZ.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.numSZ.Location = new System.Drawing.Point(115, 60);
			this.numSZ.Maximum = new decimal(new int[] {5, 0, 0, 0});
			this.numSZ.Minimum = new decimal(new int[] {1, 0, 0, 65536});
			this.numSZ.Name = "numSZ";
			this.numSZ.Size = new System.Drawing.Size(60, 21);
			this.numSZ.TabIndex = 34;
			this.numSZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numSZ.Value = new decimal(new int[] {10, 0, 0, 65536});
			// 
			// numSY
			// 
			this.numSY.DecimalPlaces = 1;
			this.numSY.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.numSY.Location = new System.Drawing.Point(115, 35);
			this.numSY.Maximum = new decimal(new int[] {5, 0, 0, 0});
			this.numSY.Minimum = new decimal(new int[] {1, 0, 0, 65536});
			this.numSY.Name = "numSY";
			this.numSY.Size = new System.Drawing.Size(60, 21);
			this.numSY.TabIndex = 32;
			this.numSY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numSY.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.ForeColor = System.Drawing.Color.Black;
			this.label19.Location = new System.Drawing.Point(5, 10);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(34, 13);
			this.label19.TabIndex = 30;
			this.label19.Text = "Factor";
			// 
			// numSX
			// 
			this.numSX.DecimalPlaces = 1;
			this.numSX.Increment = new decimal(new int[] {1, 0, 0, 65536});
			this.numSX.Location = new System.Drawing.Point(115, 10);
			this.numSX.Maximum = new decimal(new int[] {5, 0, 0, 0});
			this.numSX.Minimum = new decimal(new int[] {1, 0, 0, 65536});
			this.numSX.Name = "numSX";
			this.numSX.Size = new System.Drawing.Size(60, 21);
			this.numSX.TabIndex = 28;
			this.numSX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numSX.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.label28);
			this.tabPage8.Controls.Add(this.chkRY);
			this.tabPage8.Controls.Add(this.chkRZ);
			this.tabPage8.Controls.Add(this.chkRX);
			this.tabPage8.Controls.Add(this.numRD);
			this.tabPage8.Controls.Add(this.label18);
			this.tabPage8.Controls.Add(this.label24);
			this.tabPage8.Controls.Add(this.label25);
			this.tabPage8.Controls.Add(this.label26);
			this.tabPage8.Location = new System.Drawing.Point(4, 25);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(212, 96);
			this.tabPage8.TabIndex = 1;
			this.tabPage8.Text = "Rotate";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.ForeColor = System.Drawing.Color.Black;
			this.label28.Location = new System.Drawing.Point(5, 10);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(23, 13);
			this.label28.TabIndex = 55;
			this.label28.Text = "Axis";
			// 
			// chkRY
			// 
			this.chkRY.Location = new System.Drawing.Point(95, 10);
			this.chkRY.Name = "chkRY";
			this.chkRY.Size = new System.Drawing.Size(15, 15);
			this.chkRY.TabIndex = 54;
			// 
			// chkRZ
			// 
			this.chkRZ.Location = new System.Drawing.Point(125, 10);
			this.chkRZ.Name = "chkRZ";
			this.chkRZ.Size = new System.Drawing.Size(15, 15);
			this.chkRZ.TabIndex = 53;
			// 
			// chkRX
			// 
			this.chkRX.Location = new System.Drawing.Point(65, 10);
			this.chkRX.Name = "chkRX";
			this.chkRX.Size = new System.Drawing.Size(15, 15);
			this.chkRX.TabIndex = 52;
			// 
			// numRD
			// 
			this.numRD.Increment = new decimal(new int[] {5, 0, 0, 0});
			this.numRD.Location = new System.Drawing.Point(65, 35);
			this.numRD.Maximum = new decimal(new int[] {90, 0, 0, 0});
			this.numRD.Minimum = new decimal(new int[] {90, 0, 0, -2147483648});
			this.numRD.Name = "numRD";
			this.numRD.Size = new System.Drawing.Size(75, 21);
			this.numRD.TabIndex = 51;
			this.numRD.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label18
			// 
			this.label18.ForeColor = System.Drawing.Color.Green;
			this.label18.Location = new System.Drawing.Point(80, 5);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(15, 20);
			this.label18.TabIndex = 47;
			this.label18.Text = "Y";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label24
			// 
			this.label24.ForeColor = System.Drawing.Color.Blue;
			this.label24.Location = new System.Drawing.Point(110, 5);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(15, 20);
			this.label24.TabIndex = 46;
			this.label24.Text = "Z";
			this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label25
			// 
			this.label25.ForeColor = System.Drawing.Color.Red;
			this.label25.Location = new System.Drawing.Point(50, 5);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(15, 20);
			this.label25.TabIndex = 45;
			this.label25.Text = "X";
			this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.ForeColor = System.Drawing.Color.Black;
			this.label26.Location = new System.Drawing.Point(5, 35);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(43, 13);
			this.label26.TabIndex = 41;
			this.label26.Text = "Degrees";
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.numTZ);
			this.tabPage9.Controls.Add(this.numTY);
			this.tabPage9.Controls.Add(this.numTX);
			this.tabPage9.Controls.Add(this.label27);
			this.tabPage9.Controls.Add(this.label30);
			this.tabPage9.Controls.Add(this.label31);
			this.tabPage9.Controls.Add(this.label32);
			this.tabPage9.Location = new System.Drawing.Point(4, 25);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(212, 96);
			this.tabPage9.TabIndex = 2;
			this.tabPage9.Text = "Move";
			// 
			// numTZ
			// 
			this.numTZ.Increment = new decimal(new int[] {5, 0, 0, 0});
			this.numTZ.Location = new System.Drawing.Point(120, 65);
			this.numTZ.Minimum = new decimal(new int[] {100, 0, 0, -2147483648});
			this.numTZ.Name = "numTZ";
			this.numTZ.Size = new System.Drawing.Size(55, 21);
			this.numTZ.TabIndex = 66;
			this.numTZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numTY
			// 
			this.numTY.Increment = new decimal(new int[] {5, 0, 0, 0});
			this.numTY.Location = new System.Drawing.Point(120, 40);
			this.numTY.Minimum = new decimal(new int[] {100, 0, 0, -2147483648});
			this.numTY.Name = "numTY";
			this.numTY.Size = new System.Drawing.Size(55, 21);
			this.numTY.TabIndex = 65;
			this.numTY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numTX
			// 
			this.numTX.Increment = new decimal(new int[] {5, 0, 0, 0});
			this.numTX.Location = new System.Drawing.Point(120, 15);
			this.numTX.Minimum = new decimal(new int[] {100, 0, 0, -2147483648});
			this.numTX.Name = "numTX";
			this.numTX.Size = new System.Drawing.Size(55, 21);
			this.numTX.TabIndex = 64;
			this.numTX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label27
			// 
			this.label27.ForeColor = System.Drawing.Color.Black;
			this.label27.Location = new System.Drawing.Point(5, 15);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(65, 15);
			this.label27.TabIndex = 63;
			this.label27.Text = "Amount";
			// 
			// label30
			// 
			this.label30.ForeColor = System.Drawing.Color.Green;
			this.label30.Location = new System.Drawing.Point(100, 40);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(15, 20);
			this.label30.TabIndex = 58;
			this.label30.Text = "Y";
			this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label31
			// 
			this.label31.ForeColor = System.Drawing.Color.Blue;
			this.label31.Location = new System.Drawing.Point(100, 65);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(15, 15);
			this.label31.TabIndex = 57;
			this.label31.Text = "Z";
			this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label32
			// 
			this.label32.ForeColor = System.Drawing.Color.Red;
			this.label32.Location = new System.Drawing.Point(100, 15);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(15, 20);
			this.label32.TabIndex = 56;
			this.label32.Text = "X";
			this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.btnMxClear);
			this.groupBox1.Controls.Add(this.lblMatrix);
			this.groupBox1.ForeColor = System.Drawing.Color.Black;
			this.groupBox1.Location = new System.Drawing.Point(230, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(180, 139);
			this.groupBox1.TabIndex = 28;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Transformation matrix";
			// 
			// btnMxClear
			// 
			this.btnMxClear.ForeColor = System.Drawing.Color.Black;
			this.btnMxClear.Location = new System.Drawing.Point(63, 110);
			this.btnMxClear.Name = "btnMxClear";
			this.btnMxClear.Size = new System.Drawing.Size(60, 23);
			this.btnMxClear.TabIndex = 22;
			this.btnMxClear.Text = "Reset";
			this.btnMxClear.Click += new System.EventHandler(this.btnMxClear_Click);
			// 
			// lblMatrix
			// 
			this.lblMatrix.ForeColor = System.Drawing.Color.Gray;
			this.lblMatrix.Location = new System.Drawing.Point(7, 26);
			this.lblMatrix.Name = "lblMatrix";
			this.lblMatrix.Size = new System.Drawing.Size(165, 60);
			this.lblMatrix.TabIndex = 2;
			this.lblMatrix.Text = "M";
			this.lblMatrix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabMDm
			// 
			this.tabMDm.Controls.Add(this.tabMD);
			this.tabMDm.Location = new System.Drawing.Point(4, 22);
			this.tabMDm.Name = "tabMDm";
			this.tabMDm.Size = new System.Drawing.Size(417, 189);
			this.tabMDm.TabIndex = 2;
			this.tabMDm.Text = "Mesh Design";
			// 
			// tabMD
			// 
			this.tabMD.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabMD.Controls.Add(this.tabPage12);
			this.tabMD.Controls.Add(this.tabPage13);
			this.tabMD.Controls.Add(this.tabPage14);
			this.tabMD.Location = new System.Drawing.Point(0, 0);
			this.tabMD.Name = "tabMD";
			this.tabMD.SelectedIndex = 0;
			this.tabMD.Size = new System.Drawing.Size(316, 140);
			this.tabMD.TabIndex = 0;
			// 
			// tabPage12
			// 
			this.tabPage12.Controls.Add(this.pictureBox9);
			this.tabPage12.Controls.Add(this.pictureBox8);
			this.tabPage12.Controls.Add(this.rbnFaceF);
			this.tabPage12.Controls.Add(this.pictureBox6);
			this.tabPage12.Controls.Add(this.label47);
			this.tabPage12.Controls.Add(this.btnMdInc);
			this.tabPage12.Controls.Add(this.btnMdDeSel);
			this.tabPage12.Controls.Add(this.btnMdSel);
			this.tabPage12.Controls.Add(this.btnMdIncB);
			this.tabPage12.Controls.Add(this.btnMdDec);
			this.tabPage12.Controls.Add(this.btnMdDecB);
			this.tabPage12.Controls.Add(this.rbtnMdFace);
			this.tabPage12.Controls.Add(this.rbtnMdPoint);
			this.tabPage12.Location = new System.Drawing.Point(4, 25);
			this.tabPage12.Name = "tabPage12";
			this.tabPage12.Size = new System.Drawing.Size(308, 111);
			this.tabPage12.TabIndex = 0;
			this.tabPage12.Text = "Select";
			// 
			// pictureBox9
			// 
			this.pictureBox9.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox9.Image")));
			this.pictureBox9.Location = new System.Drawing.Point(182, 3);
			this.pictureBox9.Name = "pictureBox9";
			this.pictureBox9.Size = new System.Drawing.Size(55, 30);
			this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox9.TabIndex = 82;
			this.pictureBox9.TabStop = false;
			// 
			// pictureBox8
			// 
			this.pictureBox8.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox8.Image")));
			this.pictureBox8.Location = new System.Drawing.Point(103, 3);
			this.pictureBox8.Name = "pictureBox8";
			this.pictureBox8.Size = new System.Drawing.Size(55, 30);
			this.pictureBox8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox8.TabIndex = 81;
			this.pictureBox8.TabStop = false;
			// 
			// rbnFaceF
			// 
			this.rbnFaceF.Location = new System.Drawing.Point(164, 9);
			this.rbnFaceF.Name = "rbnFaceF";
			this.rbnFaceF.Size = new System.Drawing.Size(15, 20);
			this.rbnFaceF.TabIndex = 80;
			this.rbnFaceF.CheckedChanged += new System.EventHandler(this.rbnFaceF_CheckedChanged);
			// 
			// pictureBox6
			// 
			this.pictureBox6.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox6.Image")));
			this.pictureBox6.Location = new System.Drawing.Point(23, 3);
			this.pictureBox6.Name = "pictureBox6";
			this.pictureBox6.Size = new System.Drawing.Size(55, 30);
			this.pictureBox6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox6.TabIndex = 79;
			this.pictureBox6.TabStop = false;
			// 
			// label47
			// 
			this.label47.Location = new System.Drawing.Point(77, 42);
			this.label47.Name = "label47";
			this.label47.Size = new System.Drawing.Size(40, 25);
			this.label47.TabIndex = 78;
			this.label47.Text = "Step";
			this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnMdInc
			// 
			this.btnMdInc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMdInc.ForeColor = System.Drawing.Color.Blue;
			this.btnMdInc.Location = new System.Drawing.Point(117, 42);
			this.btnMdInc.Name = "btnMdInc";
			this.btnMdInc.Size = new System.Drawing.Size(25, 23);
			this.btnMdInc.TabIndex = 14;
			this.btnMdInc.Text = ">";
			this.btnMdInc.Click += new System.EventHandler(this.btnMdInc_Click);
			// 
			// btnMdDeSel
			// 
			this.btnMdDeSel.Location = new System.Drawing.Point(102, 72);
			this.btnMdDeSel.Name = "btnMdDeSel";
			this.btnMdDeSel.Size = new System.Drawing.Size(75, 23);
			this.btnMdDeSel.TabIndex = 13;
			this.btnMdDeSel.Text = "Deselect all";
			this.btnMdDeSel.Click += new System.EventHandler(this.btnMdDeSel_Click);
			// 
			// btnMdSel
			// 
			this.btnMdSel.Location = new System.Drawing.Point(22, 72);
			this.btnMdSel.Name = "btnMdSel";
			this.btnMdSel.Size = new System.Drawing.Size(75, 23);
			this.btnMdSel.TabIndex = 74;
			this.btnMdSel.Text = "Select";
			this.btnMdSel.Click += new System.EventHandler(this.btnMdSel_Click);
			// 
			// btnMdIncB
			// 
			this.btnMdIncB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMdIncB.ForeColor = System.Drawing.Color.Blue;
			this.btnMdIncB.Location = new System.Drawing.Point(142, 42);
			this.btnMdIncB.Name = "btnMdIncB";
			this.btnMdIncB.Size = new System.Drawing.Size(30, 23);
			this.btnMdIncB.TabIndex = 76;
			this.btnMdIncB.Text = ">>";
			this.btnMdIncB.Click += new System.EventHandler(this.btnMdIncB_Click);
			// 
			// btnMdDec
			// 
			this.btnMdDec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMdDec.ForeColor = System.Drawing.Color.Blue;
			this.btnMdDec.Location = new System.Drawing.Point(52, 42);
			this.btnMdDec.Name = "btnMdDec";
			this.btnMdDec.Size = new System.Drawing.Size(25, 23);
			this.btnMdDec.TabIndex = 15;
			this.btnMdDec.Text = "<";
			this.btnMdDec.Click += new System.EventHandler(this.btnMdDec_Click);
			// 
			// btnMdDecB
			// 
			this.btnMdDecB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnMdDecB.ForeColor = System.Drawing.Color.Blue;
			this.btnMdDecB.Location = new System.Drawing.Point(22, 42);
			this.btnMdDecB.Name = "btnMdDecB";
			this.btnMdDecB.Size = new System.Drawing.Size(30, 23);
			this.btnMdDecB.TabIndex = 77;
			this.btnMdDecB.Text = "<<";
			this.btnMdDecB.Click += new System.EventHandler(this.btnMdDecB_Click);
			// 
			// rbtnMdFace
			// 
			this.rbtnMdFace.Location = new System.Drawing.Point(82, 9);
			this.rbtnMdFace.Name = "rbtnMdFace";
			this.rbtnMdFace.Size = new System.Drawing.Size(15, 20);
			this.rbtnMdFace.TabIndex = 30;
			this.rbtnMdFace.CheckedChanged += new System.EventHandler(this.rbtnMdFace_CheckedChanged);
			// 
			// rbtnMdPoint
			// 
			this.rbtnMdPoint.Checked = true;
			this.rbtnMdPoint.Location = new System.Drawing.Point(3, 9);
			this.rbtnMdPoint.Name = "rbtnMdPoint";
			this.rbtnMdPoint.Size = new System.Drawing.Size(15, 20);
			this.rbtnMdPoint.TabIndex = 31;
			this.rbtnMdPoint.CheckedChanged += new System.EventHandler(this.rbtnMdPoint_CheckedChanged);
			// 
			// tabPage13
			// 
			this.tabPage13.Controls.Add(this.btnMdTransform);
			this.tabPage13.Controls.Add(this.numMdZ);
			this.tabPage13.Controls.Add(this.numMdY);
			this.tabPage13.Controls.Add(this.numMdX);
			this.tabPage13.Controls.Add(this.label21);
			this.tabPage13.Controls.Add(this.label44);
			this.tabPage13.Controls.Add(this.label45);
			this.tabPage13.Controls.Add(this.label46);
			this.tabPage13.Location = new System.Drawing.Point(4, 25);
			this.tabPage13.Name = "tabPage13";
			this.tabPage13.Size = new System.Drawing.Size(308, 111);
			this.tabPage13.TabIndex = 1;
			this.tabPage13.Text = "Move";
			// 
			// btnMdTransform
			// 
			this.btnMdTransform.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnMdTransform.Font = new System.Drawing.Font("Verdana", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnMdTransform.Location = new System.Drawing.Point(177, 42);
			this.btnMdTransform.Name = "btnMdTransform";
			this.btnMdTransform.Size = new System.Drawing.Size(65, 23);
			this.btnMdTransform.TabIndex = 75;
			this.btnMdTransform.Text = "Transform";
			this.btnMdTransform.Click += new System.EventHandler(this.btnMdTransform_Click);
			// 
			// numMdZ
			// 
			this.numMdZ.Increment = new decimal(new int[] {5, 0, 0, 0});
			this.numMdZ.Location = new System.Drawing.Point(100, 70);
			this.numMdZ.Minimum = new decimal(new int[] {100, 0, 0, -2147483648});
			this.numMdZ.Name = "numMdZ";
			this.numMdZ.Size = new System.Drawing.Size(55, 21);
			this.numMdZ.TabIndex = 73;
			this.numMdZ.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numMdY
			// 
			this.numMdY.Increment = new decimal(new int[] {5, 0, 0, 0});
			this.numMdY.Location = new System.Drawing.Point(100, 45);
			this.numMdY.Minimum = new decimal(new int[] {100, 0, 0, -2147483648});
			this.numMdY.Name = "numMdY";
			this.numMdY.Size = new System.Drawing.Size(55, 21);
			this.numMdY.TabIndex = 72;
			this.numMdY.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// numMdX
			// 
			this.numMdX.Increment = new decimal(new int[] {5, 0, 0, 0});
			this.numMdX.Location = new System.Drawing.Point(100, 20);
			this.numMdX.Minimum = new decimal(new int[] {100, 0, 0, -2147483648});
			this.numMdX.Name = "numMdX";
			this.numMdX.Size = new System.Drawing.Size(55, 21);
			this.numMdX.TabIndex = 71;
			this.numMdX.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// label21
			// 
			this.label21.ForeColor = System.Drawing.Color.Black;
			this.label21.Location = new System.Drawing.Point(15, 25);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(45, 14);
			this.label21.TabIndex = 70;
			this.label21.Text = "Amount";
			// 
			// label44
			// 
			this.label44.ForeColor = System.Drawing.Color.Green;
			this.label44.Location = new System.Drawing.Point(75, 45);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(15, 20);
			this.label44.TabIndex = 69;
			this.label44.Text = "Y";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label45
			// 
			this.label45.ForeColor = System.Drawing.Color.Blue;
			this.label45.Location = new System.Drawing.Point(75, 70);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(15, 15);
			this.label45.TabIndex = 68;
			this.label45.Text = "Z";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label46
			// 
			this.label46.ForeColor = System.Drawing.Color.Red;
			this.label46.Location = new System.Drawing.Point(75, 20);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(15, 20);
			this.label46.TabIndex = 67;
			this.label46.Text = "X";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabPage14
			// 
			this.tabPage14.Controls.Add(this.btnMdColSet);
			this.tabPage14.Controls.Add(this.ddMdEdCol);
			this.tabPage14.Location = new System.Drawing.Point(4, 25);
			this.tabPage14.Name = "tabPage14";
			this.tabPage14.Size = new System.Drawing.Size(308, 111);
			this.tabPage14.TabIndex = 2;
			this.tabPage14.Text = "Edit";
			// 
			// btnMdColSet
			// 
			this.btnMdColSet.Location = new System.Drawing.Point(14, 48);
			this.btnMdColSet.Name = "btnMdColSet";
			this.btnMdColSet.Size = new System.Drawing.Size(75, 23);
			this.btnMdColSet.TabIndex = 38;
			this.btnMdColSet.Text = "Set color";
			this.btnMdColSet.Click += new System.EventHandler(this.btnMdColSet_Click);
			// 
			// ddMdEdCol
			// 
			this.ddMdEdCol.FormattingEnabled = true;
			this.ddMdEdCol.Location = new System.Drawing.Point(14, 13);
			this.ddMdEdCol.Name = "ddMdEdCol";
			this.ddMdEdCol.Size = new System.Drawing.Size(110, 21);
			this.ddMdEdCol.TabIndex = 37;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.picNewCol);
			this.tabPage1.Controls.Add(this.ddNewColor);
			this.tabPage1.Controls.Add(this.label35);
			this.tabPage1.Controls.Add(this.txtNewLbl);
			this.tabPage1.Controls.Add(this.btnAdd);
			this.tabPage1.Controls.Add(this.label29);
			this.tabPage1.Controls.Add(this.numYres);
			this.tabPage1.Controls.Add(this.numXres);
			this.tabPage1.Controls.Add(this.tabNew);
			this.tabPage1.Controls.Add(this.label36);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(417, 189);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Add item";
			// 
			// picNewCol
			// 
			this.picNewCol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.picNewCol.Location = new System.Drawing.Point(81, 104);
			this.picNewCol.Name = "picNewCol";
			this.picNewCol.Size = new System.Drawing.Size(15, 20);
			this.picNewCol.TabIndex = 38;
			this.picNewCol.TabStop = false;
			// 
			// ddNewColor
			// 
			this.ddNewColor.FormattingEnabled = true;
			this.ddNewColor.Location = new System.Drawing.Point(101, 104);
			this.ddNewColor.Name = "ddNewColor";
			this.ddNewColor.Size = new System.Drawing.Size(110, 21);
			this.ddNewColor.TabIndex = 36;
			this.ddNewColor.SelectedIndexChanged += new System.EventHandler(this.ddNewColor_SelectedIndexChanged);
			// 
			// label35
			// 
			this.label35.AutoSize = true;
			this.label35.ForeColor = System.Drawing.Color.Black;
			this.label35.Location = new System.Drawing.Point(6, 159);
			this.label35.Name = "label35";
			this.label35.Size = new System.Drawing.Size(28, 13);
			this.label35.TabIndex = 35;
			this.label35.Text = "Label";
			// 
			// txtNewLbl
			// 
			this.txtNewLbl.Location = new System.Drawing.Point(101, 154);
			this.txtNewLbl.Name = "txtNewLbl";
			this.txtNewLbl.Size = new System.Drawing.Size(110, 21);
			this.txtNewLbl.TabIndex = 34;
			// 
			// btnAdd
			// 
			this.btnAdd.ForeColor = System.Drawing.Color.Black;
			this.btnAdd.Location = new System.Drawing.Point(231, 132);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(65, 23);
			this.btnAdd.TabIndex = 33;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.ForeColor = System.Drawing.Color.Black;
			this.label29.Location = new System.Drawing.Point(6, 129);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(78, 13);
			this.label29.TabIndex = 31;
			this.label29.Text = "Resolution X / Y";
			// 
			// numYres
			// 
			this.numYres.Location = new System.Drawing.Point(158, 129);
			this.numYres.Maximum = new decimal(new int[] {30, 0, 0, 0});
			this.numYres.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numYres.Name = "numYres";
			this.numYres.Size = new System.Drawing.Size(53, 21);
			this.numYres.TabIndex = 30;
			this.numYres.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numYres.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// numXres
			// 
			this.numXres.Location = new System.Drawing.Point(101, 129);
			this.numXres.Maximum = new decimal(new int[] {30, 0, 0, 0});
			this.numXres.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numXres.Name = "numXres";
			this.numXres.Size = new System.Drawing.Size(55, 21);
			this.numXres.TabIndex = 29;
			this.numXres.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numXres.Value = new decimal(new int[] {1, 0, 0, 0});
			// 
			// tabNew
			// 
			this.tabNew.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabNew.Controls.Add(this.tabPage4);
			this.tabNew.Controls.Add(this.tabPage5);
			this.tabNew.Controls.Add(this.tabPage6);
			this.tabNew.Controls.Add(this.tabPage10);
			this.tabNew.Controls.Add(this.tabPage11);
			this.tabNew.Location = new System.Drawing.Point(0, 0);
			this.tabNew.Multiline = true;
			this.tabNew.Name = "tabNew";
			this.tabNew.SelectedIndex = 0;
			this.tabNew.Size = new System.Drawing.Size(400, 100);
			this.tabNew.TabIndex = 0;
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.pictureBox5);
			this.tabPage4.Controls.Add(this.label34);
			this.tabPage4.Controls.Add(this.numQuadSide);
			this.tabPage4.Location = new System.Drawing.Point(4, 25);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(392, 71);
			this.tabPage4.TabIndex = 0;
			this.tabPage4.Text = "Quad";
			// 
			// pictureBox5
			// 
			this.pictureBox5.AutoSize = true;
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(154, 3);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(53, 56);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox5.TabIndex = 52;
			this.pictureBox5.TabStop = false;
			// 
			// label34
			// 
			this.label34.ForeColor = System.Drawing.Color.Black;
			this.label34.Location = new System.Drawing.Point(5, 25);
			this.label34.Name = "label34";
			this.label34.Size = new System.Drawing.Size(67, 14);
			this.label34.TabIndex = 32;
			this.label34.Text = "Side length";
			// 
			// numQuadSide
			// 
			this.numQuadSide.Increment = new decimal(new int[] {10, 0, 0, 0});
			this.numQuadSide.Location = new System.Drawing.Point(80, 20);
			this.numQuadSide.Maximum = new decimal(new int[] {200, 0, 0, 0});
			this.numQuadSide.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numQuadSide.Name = "numQuadSide";
			this.numQuadSide.Size = new System.Drawing.Size(55, 21);
			this.numQuadSide.TabIndex = 30;
			this.numQuadSide.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numQuadSide.Value = new decimal(new int[] {150, 0, 0, 0});
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.pictureBox4);
			this.tabPage5.Controls.Add(this.label37);
			this.tabPage5.Controls.Add(this.numCubeSide);
			this.tabPage5.Location = new System.Drawing.Point(4, 25);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(392, 71);
			this.tabPage5.TabIndex = 1;
			this.tabPage5.Text = "Cube";
			// 
			// pictureBox4
			// 
			this.pictureBox4.AutoSize = true;
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(154, 3);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(60, 60);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 52;
			this.pictureBox4.TabStop = false;
			// 
			// label37
			// 
			this.label37.ForeColor = System.Drawing.Color.Black;
			this.label37.Location = new System.Drawing.Point(5, 25);
			this.label37.Name = "label37";
			this.label37.Size = new System.Drawing.Size(67, 14);
			this.label37.TabIndex = 34;
			this.label37.Text = "Side length";
			// 
			// numCubeSide
			// 
			this.numCubeSide.Increment = new decimal(new int[] {10, 0, 0, 0});
			this.numCubeSide.Location = new System.Drawing.Point(80, 20);
			this.numCubeSide.Maximum = new decimal(new int[] {200, 0, 0, 0});
			this.numCubeSide.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numCubeSide.Name = "numCubeSide";
			this.numCubeSide.Size = new System.Drawing.Size(55, 21);
			this.numCubeSide.TabIndex = 33;
			this.numCubeSide.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numCubeSide.Value = new decimal(new int[] {150, 0, 0, 0});
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.pictureBox3);
			this.tabPage6.Controls.Add(this.label38);
			this.tabPage6.Controls.Add(this.numSphereRad);
			this.tabPage6.Location = new System.Drawing.Point(4, 25);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(392, 71);
			this.tabPage6.TabIndex = 2;
			this.tabPage6.Text = "Sphere";
			// 
			// pictureBox3
			// 
			this.pictureBox3.AutoSize = true;
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(154, 3);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(53, 56);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 52;
			this.pictureBox3.TabStop = false;
			// 
			// label38
			// 
			this.label38.ForeColor = System.Drawing.Color.Black;
			this.label38.Location = new System.Drawing.Point(5, 25);
			this.label38.Name = "label38";
			this.label38.Size = new System.Drawing.Size(50, 14);
			this.label38.TabIndex = 34;
			this.label38.Text = "Radius";
			// 
			// numSphereRad
			// 
			this.numSphereRad.Increment = new decimal(new int[] {5, 0, 0, 0});
			this.numSphereRad.Location = new System.Drawing.Point(80, 20);
			this.numSphereRad.Maximum = new decimal(new int[] {200, 0, 0, 0});
			this.numSphereRad.Minimum = new decimal(new int[] {5, 0, 0, 0});
			this.numSphereRad.Name = "numSphereRad";
			this.numSphereRad.Size = new System.Drawing.Size(55, 21);
			this.numSphereRad.TabIndex = 33;
			this.numSphereRad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numSphereRad.Value = new decimal(new int[] {100, 0, 0, 0});
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.pictureBox2);
			this.tabPage10.Controls.Add(this.chkConeR);
			this.tabPage10.Controls.Add(this.numConeH);
			this.tabPage10.Controls.Add(this.label40);
			this.tabPage10.Controls.Add(this.label39);
			this.tabPage10.Controls.Add(this.numConeRad);
			this.tabPage10.Location = new System.Drawing.Point(4, 25);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Size = new System.Drawing.Size(392, 71);
			this.tabPage10.TabIndex = 3;
			this.tabPage10.Text = "Cone";
			// 
			// pictureBox2
			// 
			this.pictureBox2.AutoSize = true;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(154, 5);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(53, 56);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox2.TabIndex = 52;
			this.pictureBox2.TabStop = false;
			// 
			// chkConeR
			// 
			this.chkConeR.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkConeR.Checked = true;
			this.chkConeR.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkConeR.ForeColor = System.Drawing.Color.Black;
			this.chkConeR.Location = new System.Drawing.Point(5, 45);
			this.chkConeR.Name = "chkConeR";
			this.chkConeR.Size = new System.Drawing.Size(90, 20);
			this.chkConeR.TabIndex = 45;
			this.chkConeR.Text = "Rigid";
			// 
			// numConeH
			// 
			this.numConeH.Increment = new decimal(new int[] {10, 0, 0, 0});
			this.numConeH.Location = new System.Drawing.Point(80, 25);
			this.numConeH.Maximum = new decimal(new int[] {200, 0, 0, 0});
			this.numConeH.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numConeH.Name = "numConeH";
			this.numConeH.Size = new System.Drawing.Size(55, 21);
			this.numConeH.TabIndex = 39;
			this.numConeH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numConeH.Value = new decimal(new int[] {150, 0, 0, 0});
			// 
			// label40
			// 
			this.label40.ForeColor = System.Drawing.Color.Black;
			this.label40.Location = new System.Drawing.Point(5, 25);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(50, 14);
			this.label40.TabIndex = 38;
			this.label40.Text = "Height";
			// 
			// label39
			// 
			this.label39.ForeColor = System.Drawing.Color.Black;
			this.label39.Location = new System.Drawing.Point(5, 5);
			this.label39.Name = "label39";
			this.label39.Size = new System.Drawing.Size(50, 14);
			this.label39.TabIndex = 36;
			this.label39.Text = "Radius";
			// 
			// numConeRad
			// 
			this.numConeRad.Increment = new decimal(new int[] {5, 0, 0, 0});
			this.numConeRad.Location = new System.Drawing.Point(80, 5);
			this.numConeRad.Minimum = new decimal(new int[] {5, 0, 0, 0});
			this.numConeRad.Name = "numConeRad";
			this.numConeRad.Size = new System.Drawing.Size(55, 21);
			this.numConeRad.TabIndex = 35;
			this.numConeRad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numConeRad.Value = new decimal(new int[] {100, 0, 0, 0});
			// 
			// tabPage11
			// 
			this.tabPage11.Controls.Add(this.pictureBox1);
			this.tabPage11.Controls.Add(this.chkCylR);
			this.tabPage11.Controls.Add(this.numCylH);
			this.tabPage11.Controls.Add(this.label41);
			this.tabPage11.Controls.Add(this.label42);
			this.tabPage11.Controls.Add(this.numCylRad);
			this.tabPage11.Location = new System.Drawing.Point(4, 25);
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.Size = new System.Drawing.Size(392, 71);
			this.tabPage11.TabIndex = 4;
			this.tabPage11.Text = "Cylinder";
			// 
			// pictureBox1
			// 
			this.pictureBox1.AutoSize = true;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(154, 5);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(53, 56);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 51;
			this.pictureBox1.TabStop = false;
			// 
			// chkCylR
			// 
			this.chkCylR.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkCylR.Checked = true;
			this.chkCylR.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCylR.ForeColor = System.Drawing.Color.Black;
			this.chkCylR.Location = new System.Drawing.Point(5, 46);
			this.chkCylR.Name = "chkCylR";
			this.chkCylR.Size = new System.Drawing.Size(90, 19);
			this.chkCylR.TabIndex = 50;
			this.chkCylR.Text = "Rigid";
			// 
			// numCylH
			// 
			this.numCylH.Increment = new decimal(new int[] {10, 0, 0, 0});
			this.numCylH.Location = new System.Drawing.Point(80, 25);
			this.numCylH.Maximum = new decimal(new int[] {200, 0, 0, 0});
			this.numCylH.Minimum = new decimal(new int[] {10, 0, 0, 0});
			this.numCylH.Name = "numCylH";
			this.numCylH.Size = new System.Drawing.Size(55, 21);
			this.numCylH.TabIndex = 49;
			this.numCylH.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numCylH.Value = new decimal(new int[] {150, 0, 0, 0});
			// 
			// label41
			// 
			this.label41.ForeColor = System.Drawing.Color.Black;
			this.label41.Location = new System.Drawing.Point(5, 26);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(50, 14);
			this.label41.TabIndex = 48;
			this.label41.Text = "Height";
			// 
			// label42
			// 
			this.label42.ForeColor = System.Drawing.Color.Black;
			this.label42.Location = new System.Drawing.Point(5, 6);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(50, 14);
			this.label42.TabIndex = 47;
			this.label42.Text = "Radius";
			// 
			// numCylRad
			// 
			this.numCylRad.Increment = new decimal(new int[] {5, 0, 0, 0});
			this.numCylRad.Location = new System.Drawing.Point(80, 5);
			this.numCylRad.Minimum = new decimal(new int[] {5, 0, 0, 0});
			this.numCylRad.Name = "numCylRad";
			this.numCylRad.Size = new System.Drawing.Size(55, 21);
			this.numCylRad.TabIndex = 46;
			this.numCylRad.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numCylRad.Value = new decimal(new int[] {100, 0, 0, 0});
			// 
			// label36
			// 
			this.label36.ForeColor = System.Drawing.Color.Black;
			this.label36.Location = new System.Drawing.Point(6, 109);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(60, 14);
			this.label36.TabIndex = 33;
			this.label36.Text = "Color";
			// 
			// btnDelete
			// 
			this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.Location = new System.Drawing.Point(396, 222);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(30, 25);
			this.btnDelete.TabIndex = 34;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnCut
			// 
			this.btnCut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCut.Image = ((System.Drawing.Image)(resources.GetObject("btnCut.Image")));
			this.btnCut.Location = new System.Drawing.Point(236, 222);
			this.btnCut.Name = "btnCut";
			this.btnCut.Size = new System.Drawing.Size(30, 25);
			this.btnCut.TabIndex = 41;
			this.btnCut.Click += new System.EventHandler(this.btnCut_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
			this.btnCopy.Location = new System.Drawing.Point(271, 222);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(30, 25);
			this.btnCopy.TabIndex = 42;
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// btnFocus
			// 
			this.btnFocus.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnFocus.Image = ((System.Drawing.Image)(resources.GetObject("btnFocus.Image")));
			this.btnFocus.Location = new System.Drawing.Point(201, 222);
			this.btnFocus.Name = "btnFocus";
			this.btnFocus.Size = new System.Drawing.Size(30, 25);
			this.btnFocus.TabIndex = 43;
			this.btnFocus.Click += new System.EventHandler(this.btnFocus_Click);
			// 
			// btnPaste
			// 
			this.btnPaste.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
			this.btnPaste.Location = new System.Drawing.Point(336, 222);
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(25, 25);
			this.btnPaste.TabIndex = 28;
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// groupBox7
			// 
			this.groupBox7.Controls.Add(this.textBox1);
			this.groupBox7.Controls.Add(this.txtClip);
			this.groupBox7.Location = new System.Drawing.Point(201, 253);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(230, 65);
			this.groupBox7.TabIndex = 4;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "CLIPBOARD";
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Location = new System.Drawing.Point(10, 20);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(54, 42);
			this.textBox1.TabIndex = 45;
			this.textBox1.Text = "Label :\r\nType :\r\nChildren :";
			this.textBox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtClip
			// 
			this.txtClip.BackColor = System.Drawing.SystemColors.ActiveBorder;
			this.txtClip.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtClip.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtClip.Location = new System.Drawing.Point(65, 20);
			this.txtClip.Multiline = true;
			this.txtClip.Name = "txtClip";
			this.txtClip.Size = new System.Drawing.Size(149, 42);
			this.txtClip.TabIndex = 28;
			this.txtClip.Text = "No clipboard object";
			// 
			// chkAnimate
			// 
			this.chkAnimate.Location = new System.Drawing.Point(339, 494);
			this.chkAnimate.Name = "chkAnimate";
			this.chkAnimate.Size = new System.Drawing.Size(66, 24);
			this.chkAnimate.TabIndex = 11;
			this.chkAnimate.Text = "Animate";
			this.chkAnimate.CheckedChanged += new System.EventHandler(this.chkAnimate_CheckedChanged);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(340, 522);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(65, 23);
			this.btnClear.TabIndex = 12;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.btnPanC);
			this.groupBox3.Controls.Add(this.btnPanU);
			this.groupBox3.Controls.Add(this.btnPanD);
			this.groupBox3.Controls.Add(this.btnPanR);
			this.groupBox3.Controls.Add(this.btnPanL);
			this.groupBox3.Controls.Add(this.btnYM);
			this.groupBox3.Controls.Add(this.btnYP);
			this.groupBox3.Controls.Add(this.btnPM);
			this.groupBox3.Controls.Add(this.btnRP);
			this.groupBox3.Controls.Add(this.btnRM);
			this.groupBox3.Controls.Add(this.btnPP);
			this.groupBox3.Controls.Add(this.btnCamM);
			this.groupBox3.Controls.Add(this.btnCamP);
			this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.groupBox3.Location = new System.Drawing.Point(5, 356);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(355, 135);
			this.groupBox3.TabIndex = 24;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "VIRTUAL CAMERA";
			// 
			// btnPanC
			// 
			this.btnPanC.Image = ((System.Drawing.Image)(resources.GetObject("btnPanC.Image")));
			this.btnPanC.Location = new System.Drawing.Point(268, 71);
			this.btnPanC.Name = "btnPanC";
			this.btnPanC.Size = new System.Drawing.Size(25, 25);
			this.btnPanC.TabIndex = 44;
			this.btnPanC.Click += new System.EventHandler(this.btnPanC_Click);
			// 
			// btnPanU
			// 
			this.btnPanU.BackColor = System.Drawing.SystemColors.Control;
			this.btnPanU.Image = ((System.Drawing.Image)(resources.GetObject("btnPanU.Image")));
			this.btnPanU.Location = new System.Drawing.Point(196, 22);
			this.btnPanU.Name = "btnPanU";
			this.btnPanU.Size = new System.Drawing.Size(25, 25);
			this.btnPanU.TabIndex = 41;
			this.btnPanU.UseVisualStyleBackColor = false;
			this.btnPanU.Click += new System.EventHandler(this.btnPanU_Click);
			// 
			// btnPanD
			// 
			this.btnPanD.Image = ((System.Drawing.Image)(resources.GetObject("btnPanD.Image")));
			this.btnPanD.Location = new System.Drawing.Point(196, 84);
			this.btnPanD.Name = "btnPanD";
			this.btnPanD.Size = new System.Drawing.Size(25, 25);
			this.btnPanD.TabIndex = 40;
			this.btnPanD.Click += new System.EventHandler(this.btnPanD_Click);
			// 
			// btnPanR
			// 
			this.btnPanR.Image = ((System.Drawing.Image)(resources.GetObject("btnPanR.Image")));
			this.btnPanR.Location = new System.Drawing.Point(209, 53);
			this.btnPanR.Name = "btnPanR";
			this.btnPanR.Size = new System.Drawing.Size(25, 25);
			this.btnPanR.TabIndex = 38;
			this.btnPanR.Click += new System.EventHandler(this.btnPanR_Click);
			// 
			// btnPanL
			// 
			this.btnPanL.Image = ((System.Drawing.Image)(resources.GetObject("btnPanL.Image")));
			this.btnPanL.Location = new System.Drawing.Point(178, 53);
			this.btnPanL.Name = "btnPanL";
			this.btnPanL.Size = new System.Drawing.Size(25, 25);
			this.btnPanL.TabIndex = 37;
			this.btnPanL.Click += new System.EventHandler(this.btnPanL_Click);
			// 
			// btnYM
			// 
			this.btnYM.Image = ((System.Drawing.Image)(resources.GetObject("btnYM.Image")));
			this.btnYM.Location = new System.Drawing.Point(119, 71);
			this.btnYM.Name = "btnYM";
			this.btnYM.Size = new System.Drawing.Size(50, 50);
			this.btnYM.TabIndex = 35;
			this.btnYM.Click += new System.EventHandler(this.btnYM_Click);
			// 
			// btnYP
			// 
			this.btnYP.Image = ((System.Drawing.Image)(resources.GetObject("btnYP.Image")));
			this.btnYP.Location = new System.Drawing.Point(63, 71);
			this.btnYP.Name = "btnYP";
			this.btnYP.Size = new System.Drawing.Size(50, 50);
			this.btnYP.TabIndex = 34;
			this.btnYP.Click += new System.EventHandler(this.btnYP_Click);
			// 
			// btnPM
			// 
			this.btnPM.Image = ((System.Drawing.Image)(resources.GetObject("btnPM.Image")));
			this.btnPM.Location = new System.Drawing.Point(7, 20);
			this.btnPM.Name = "btnPM";
			this.btnPM.Size = new System.Drawing.Size(50, 50);
			this.btnPM.TabIndex = 30;
			this.btnPM.Click += new System.EventHandler(this.btnPM_Click);
			// 
			// btnRP
			// 
			this.btnRP.Image = ((System.Drawing.Image)(resources.GetObject("btnRP.Image")));
			this.btnRP.Location = new System.Drawing.Point(119, 20);
			this.btnRP.Name = "btnRP";
			this.btnRP.Size = new System.Drawing.Size(50, 50);
			this.btnRP.TabIndex = 29;
			this.btnRP.Click += new System.EventHandler(this.btnRP_Click);
			// 
			// btnRM
			// 
			this.btnRM.Image = ((System.Drawing.Image)(resources.GetObject("btnRM.Image")));
			this.btnRM.Location = new System.Drawing.Point(63, 20);
			this.btnRM.Name = "btnRM";
			this.btnRM.Size = new System.Drawing.Size(50, 50);
			this.btnRM.TabIndex = 28;
			this.btnRM.Click += new System.EventHandler(this.btnRM_Click);
			// 
			// btnPP
			// 
			this.btnPP.Image = ((System.Drawing.Image)(resources.GetObject("btnPP.Image")));
			this.btnPP.Location = new System.Drawing.Point(7, 71);
			this.btnPP.Name = "btnPP";
			this.btnPP.Size = new System.Drawing.Size(50, 50);
			this.btnPP.TabIndex = 27;
			this.btnPP.Click += new System.EventHandler(this.btnPP_Click);
			// 
			// btnCamM
			// 
			this.btnCamM.Font = new System.Drawing.Font("Mangal", 8F);
			this.btnCamM.Image = ((System.Drawing.Image)(resources.GetObject("btnCamM.Image")));
			this.btnCamM.Location = new System.Drawing.Point(288, 32);
			this.btnCamM.Name = "btnCamM";
			this.btnCamM.Size = new System.Drawing.Size(25, 25);
			this.btnCamM.TabIndex = 1;
			this.btnCamM.Click += new System.EventHandler(this.btnCamM_Click);
			// 
			// btnCamP
			// 
			this.btnCamP.Image = ((System.Drawing.Image)(resources.GetObject("btnCamP.Image")));
			this.btnCamP.Location = new System.Drawing.Point(256, 32);
			this.btnCamP.Name = "btnCamP";
			this.btnCamP.Size = new System.Drawing.Size(26, 25);
			this.btnCamP.TabIndex = 0;
			this.btnCamP.Click += new System.EventHandler(this.btnCamP_Click);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuMain,
				this.menuItem3,
				this.menuItem11,
				this.menuItem15,
				this.menuItem17,
				this.menuItem1});
			// 
			// mnuMain
			// 
			this.mnuMain.Index = 0;
			this.mnuMain.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuSaveImg,
				this.menuItem23,
				this.mnuExit});
			this.mnuMain.Text = "File";
			// 
			// mnuSaveImg
			// 
			this.mnuSaveImg.Index = 0;
			this.mnuSaveImg.Text = "Save image...";
			this.mnuSaveImg.Click += new System.EventHandler(this.mnuSaveImg_Click);
			// 
			// menuItem23
			// 
			this.menuItem23.Index = 1;
			this.menuItem23.Text = "-";
			// 
			// mnuExit
			// 
			this.mnuExit.Index = 2;
			this.mnuExit.Text = "Exit";
			this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 1;
			this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem4,
				this.menuItem7,
				this.menuItem19});
			this.menuItem3.Text = "Camera";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 0;
			this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuProjOrth,
				this.mnuProjPersp});
			this.menuItem4.Text = "Projection";
			// 
			// mnuProjOrth
			// 
			this.mnuProjOrth.Index = 0;
			this.mnuProjOrth.Text = "Orthographic";
			this.mnuProjOrth.Click += new System.EventHandler(this.mnuProjOrth_Click);
			// 
			// mnuProjPersp
			// 
			this.mnuProjPersp.Index = 1;
			this.mnuProjPersp.Text = "Perspective";
			this.mnuProjPersp.Click += new System.EventHandler(this.mnuProjPersp_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 1;
			this.menuItem7.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuLensTele,
				this.mnuLensNorm,
				this.mnuLensWA});
			this.menuItem7.Text = "Lens type";
			// 
			// mnuLensTele
			// 
			this.mnuLensTele.Index = 0;
			this.mnuLensTele.Text = "Telescopic";
			this.mnuLensTele.Click += new System.EventHandler(this.mnuLensTele_Click);
			// 
			// mnuLensNorm
			// 
			this.mnuLensNorm.Index = 1;
			this.mnuLensNorm.Text = "Normal";
			this.mnuLensNorm.Click += new System.EventHandler(this.mnuLensNorm_Click);
			// 
			// mnuLensWA
			// 
			this.mnuLensWA.Index = 2;
			this.mnuLensWA.Text = "Wide-angle";
			this.mnuLensWA.Click += new System.EventHandler(this.mnuLensWA_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 2;
			this.menuItem19.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuCamXY,
				this.mnuCamYZ,
				this.mnuCamXZ});
			this.menuItem19.Text = "Snap to plane";
			// 
			// mnuCamXY
			// 
			this.mnuCamXY.Index = 0;
			this.mnuCamXY.Text = "XY-plane";
			this.mnuCamXY.Click += new System.EventHandler(this.mnuCamXY_Click);
			// 
			// mnuCamYZ
			// 
			this.mnuCamYZ.Index = 1;
			this.mnuCamYZ.Text = "YZ-plane";
			this.mnuCamYZ.Click += new System.EventHandler(this.mnuCamYZ_Click);
			// 
			// mnuCamXZ
			// 
			this.mnuCamXZ.Index = 2;
			this.mnuCamXZ.Text = "XZ-plane";
			this.mnuCamXZ.Click += new System.EventHandler(this.mnuCamXZ_Click);
			// 
			// menuItem11
			// 
			this.menuItem11.Index = 2;
			this.menuItem11.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuBFC,
				this.mnuClipping,
				this.mnuDispRend,
				this.mnuAxis});
			this.menuItem11.Text = "Rendering";
			// 
			// mnuBFC
			// 
			this.mnuBFC.Checked = true;
			this.mnuBFC.Index = 0;
			this.mnuBFC.Text = "Backface-culling";
			this.mnuBFC.Click += new System.EventHandler(this.mnuBFC_Click);
			// 
			// mnuClipping
			// 
			this.mnuClipping.Checked = true;
			this.mnuClipping.Index = 1;
			this.mnuClipping.Text = "Clipping";
			this.mnuClipping.Click += new System.EventHandler(this.mnuClipping_Click);
			// 
			// mnuDispRend
			// 
			this.mnuDispRend.Checked = true;
			this.mnuDispRend.Index = 2;
			this.mnuDispRend.Text = "Display performance";
			this.mnuDispRend.Click += new System.EventHandler(this.mnuDispRend_Click);
			// 
			// mnuAxis
			// 
			this.mnuAxis.Checked = true;
			this.mnuAxis.Index = 3;
			this.mnuAxis.Text = "Show axis-set";
			this.mnuAxis.Click += new System.EventHandler(this.mnuAxis_Click);
			// 
			// menuItem15
			// 
			this.menuItem15.Index = 3;
			this.menuItem15.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem16,
				this.menuItem2});
			this.menuItem15.Text = "Scene";
			// 
			// menuItem16
			// 
			this.menuItem16.Index = 0;
			this.menuItem16.Text = "Clear all items";
			this.menuItem16.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuThemeL,
				this.mnuThemeD});
			this.menuItem2.Text = "Theme";
			// 
			// mnuThemeL
			// 
			this.mnuThemeL.Index = 0;
			this.mnuThemeL.Text = "Light";
			this.mnuThemeL.Click += new System.EventHandler(this.mnuThemeL_Click);
			// 
			// mnuThemeD
			// 
			this.mnuThemeD.Index = 1;
			this.mnuThemeD.Text = "Dark";
			this.mnuThemeD.Click += new System.EventHandler(this.mnuThemeD_Click);
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 4;
			this.menuItem17.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem14,
				this.menuItem20,
				this.menuItem21,
				this.menuItem22});
			this.menuItem17.Text = "Item";
			// 
			// menuItem14
			// 
			this.menuItem14.Index = 0;
			this.menuItem14.Text = "Focus";
			this.menuItem14.Click += new System.EventHandler(this.btnFocus_Click);
			// 
			// menuItem20
			// 
			this.menuItem20.Index = 1;
			this.menuItem20.Text = "Clone";
			this.menuItem20.Click += new System.EventHandler(this.btnCopyRec_Click);
			// 
			// menuItem21
			// 
			this.menuItem21.Index = 2;
			this.menuItem21.Text = "Cut";
			this.menuItem21.Click += new System.EventHandler(this.btnCut_Click);
			// 
			// menuItem22
			// 
			this.menuItem22.Index = 3;
			this.menuItem22.Text = "Delete";
			this.menuItem22.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 5;
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuAbout});
			this.menuItem1.Text = "About";
			// 
			// mnuAbout
			// 
			this.mnuAbout.Index = 0;
			this.mnuAbout.Text = "About Vectrix";
			this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
			// 
			// statusBarPanel1
			// 
			this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel1.Name = "statusBarPanel1";
			this.statusBarPanel1.Width = 216;
			// 
			// statusBarPanel2
			// 
			this.statusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel2.Name = "statusBarPanel2";
			this.statusBarPanel2.Width = 216;
			// 
			// statusBarPanel3
			// 
			this.statusBarPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel3.Name = "statusBarPanel3";
			this.statusBarPanel3.Width = 216;
			// 
			// statusBarPanel4
			// 
			this.statusBarPanel4.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.statusBarPanel4.Name = "statusBarPanel4";
			this.statusBarPanel4.Width = 216;
			// 
			// stsRend
			// 
			this.stsRend.ForeColor = System.Drawing.Color.White;
			this.stsRend.Location = new System.Drawing.Point(0, 551);
			this.stsRend.Name = "stsRend";
			this.stsRend.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.statusBarPanel1,
				this.statusBarPanel2,
				this.statusBarPanel3,
				this.statusBarPanel4});
			this.stsRend.ShowPanels = true;
			this.stsRend.Size = new System.Drawing.Size(867, 25);
			this.stsRend.SizingGrip = false;
			this.stsRend.TabIndex = 27;
			this.stsRend.Text = "statusBar1";
			// 
			// svImg
			// 
			this.svImg.FileOk += new System.ComponentModel.CancelEventHandler(this.svImg_FileOk);
			// 
			// btnPxRend
			// 
			this.btnPxRend.Location = new System.Drawing.Point(5, 522);
			this.btnPxRend.Name = "btnPxRend";
			this.btnPxRend.Size = new System.Drawing.Size(90, 23);
			this.btnPxRend.TabIndex = 28;
			this.btnPxRend.Text = "Pixel Render";
			this.btnPxRend.Click += new System.EventHandler(this.btnPxRend_Click);
			// 
			// txtPxTitle
			// 
			this.txtPxTitle.Location = new System.Drawing.Point(63, 497);
			this.txtPxTitle.Name = "txtPxTitle";
			this.txtPxTitle.Size = new System.Drawing.Size(100, 21);
			this.txtPxTitle.TabIndex = 29;
			this.txtPxTitle.Text = "Untitled";
			// 
			// numInt
			// 
			this.numInt.Increment = new decimal(new int[] {10, 0, 0, 0});
			this.numInt.Location = new System.Drawing.Point(5, 497);
			this.numInt.Name = "numInt";
			this.numInt.Size = new System.Drawing.Size(52, 21);
			this.numInt.TabIndex = 30;
			this.numInt.Value = new decimal(new int[] {100, 0, 0, 0});
			this.numInt.ValueChanged += new System.EventHandler(this.numInt_ValueChanged);
			// 
			// picTex
			// 
			this.picTex.AutoSize = true;
			this.picTex.Image = ((System.Drawing.Image)(resources.GetObject("picTex.Image")));
			this.picTex.Location = new System.Drawing.Point(127, 175);
			this.picTex.Name = "picTex";
			this.picTex.Size = new System.Drawing.Size(128, 128);
			this.picTex.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picTex.TabIndex = 31;
			this.picTex.TabStop = false;
			this.picTex.Visible = false;
			// 
			// picFrame
			// 
			this.picFrame.BackColor = System.Drawing.Color.Black;
			this.picFrame.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.picFrame.Location = new System.Drawing.Point(5, 5);
			this.picFrame.Name = "picFrame";
			this.picFrame.Size = new System.Drawing.Size(400, 325);
			this.picFrame.TabIndex = 0;
			this.picFrame.TabStop = false;
			this.picFrame.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picFrame_MouseMove);
			this.picFrame.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picFrame_MouseUp);
			this.picFrame.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picFrame_MouseDown);
			// 
			// rbtnCamPan
			// 
			this.rbtnCamPan.AutoSize = true;
			this.rbtnCamPan.Checked = true;
			this.rbtnCamPan.Location = new System.Drawing.Point(7, 335);
			this.rbtnCamPan.Name = "rbtnCamPan";
			this.rbtnCamPan.Size = new System.Drawing.Size(39, 17);
			this.rbtnCamPan.TabIndex = 45;
			this.rbtnCamPan.Text = "Pan";
			this.rbtnCamPan.CheckedChanged += new System.EventHandler(this.rbtnCamPan_CheckedChanged);
			// 
			// rbtnCamT
			// 
			this.rbtnCamT.AutoSize = true;
			this.rbtnCamT.Location = new System.Drawing.Point(52, 336);
			this.rbtnCamT.Name = "rbtnCamT";
			this.rbtnCamT.Size = new System.Drawing.Size(66, 17);
			this.rbtnCamT.TabIndex = 46;
			this.rbtnCamT.TabStop = false;
			this.rbtnCamT.Text = "Translate";
			this.rbtnCamT.CheckedChanged += new System.EventHandler(this.rbtnCamT_CheckedChanged);
			// 
			// rbtnCamS
			// 
			this.rbtnCamS.AutoSize = true;
			this.rbtnCamS.Location = new System.Drawing.Point(124, 336);
			this.rbtnCamS.Name = "rbtnCamS";
			this.rbtnCamS.Size = new System.Drawing.Size(46, 17);
			this.rbtnCamS.TabIndex = 47;
			this.rbtnCamS.TabStop = false;
			this.rbtnCamS.Text = "Scale";
			this.rbtnCamS.CheckedChanged += new System.EventHandler(this.rbtnCamS_CheckedChanged);
			// 
			// pictureBox7
			// 
			this.pictureBox7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox7.Location = new System.Drawing.Point(332, 147);
			this.pictureBox7.Name = "pictureBox7";
			this.pictureBox7.Size = new System.Drawing.Size(60, 60);
			this.pictureBox7.TabIndex = 54;
			this.pictureBox7.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(201, 131);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(183, 13);
			this.label1.TabIndex = 55;
			this.label1.Text = "Texture         Bumpmap      Alphamap:";
			// 
			// frmGUI
			// 
			this.ClientSize = new System.Drawing.Size(867, 576);
			this.Controls.Add(this.rbtnCamS);
			this.Controls.Add(this.txtPxTitle);
			this.Controls.Add(this.rbtnCamT);
			this.Controls.Add(this.btnPxRend);
			this.Controls.Add(this.rbtnCamPan);
			this.Controls.Add(this.picTex);
			this.Controls.Add(this.numInt);
			this.Controls.Add(this.stsRend);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.picFrame);
			this.Controls.Add(this.chkAnimate);
			this.Controls.Add(this.btnClear);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Menu = this.mainMenu1;
			this.Name = "frmGUI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Vectrix 3d alpha 0.4 (C# 2.0)";
			this.Load += new System.EventHandler(this.frmGUI_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picTBump)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTTex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOpac)).EndInit();
			this.tabItem.ResumeLayout(false);
			this.tabTransform.ResumeLayout(false);
			this.tabTransformations.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSX)).EndInit();
			this.tabPage8.ResumeLayout(false);
			this.tabPage8.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numRD)).EndInit();
			this.tabPage9.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numTZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numTX)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.tabMDm.ResumeLayout(false);
			this.tabMD.ResumeLayout(false);
			this.tabPage12.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			this.tabPage13.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numMdZ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMdY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numMdX)).EndInit();
			this.tabPage14.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picNewCol)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numYres)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numXres)).EndInit();
			this.tabNew.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numQuadSide)).EndInit();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCubeSide)).EndInit();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSphereRad)).EndInit();
			this.tabPage10.ResumeLayout(false);
			this.tabPage10.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numConeH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numConeRad)).EndInit();
			this.tabPage11.ResumeLayout(false);
			this.tabPage11.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCylH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numCylRad)).EndInit();
			this.groupBox7.ResumeLayout(false);
			this.groupBox7.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numInt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picTex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picFrame)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// The main entry point for the application.
		/// This message is the main function starting the program
		/// It creates its own <tt>frmGUI</tt> class instance and executes it

		/// </summary>
		[STAThread]
		private static void Main()
		{
			// Runs the message loop until the form closes; mnuExit disposes the form to end it.
			Application.Run(new frmGUI());
		}
		#endregion
		
		/// <summary>
		/// This message is launched by the operating system (OS) as soon as 
		/// 
		/// the <tt>frmGUI</tt> is shown on the screen
		/// It is our turn now to init our world
		/// 

		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void frmGUI_Load(object sender, System.EventArgs e)
		{
			// The lists are bound to KnownColor names, so the combo text is always a color name
			// that Color.FromName can resolve in btnAdd and btnMdColSet.
			this.ddNewColor.DataSource = Enum.GetValues(typeof(KnownColor));
			this.ddMdEdCol.DataSource = Enum.GetValues(typeof(KnownColor));
			// The scene is built only after the form is shown, so the loading text can be drawn
			// first.
			this.initialize();
		}
		
		/// <summary>
		/// sets up the scene before rendering
		/// </summary>
		private void initialize()
		{
			// Brush and font for the loading and title text drawn onto mainBmp.
			SolidBrush txtBr = new SolidBrush(Color.Gainsboro);
			Font txtFr = new Font("tahoma", 8);
			// Repaints the form before the slower scene construction starts.
			this.Update();
			mainGraphics.Clear(picFrame.BackColor);
			// Drawn into mainBmp; picFrame.Image is bound to mainBmp only by the first render
			// call.
			mainGraphics.DrawString("Loading scene...", txtFr, txtBr, 10, 5);
			
			//create scene
			this.scene = new Hello3dWorld(new Bitmap(this.picTex.Image)); 
			// The selection starts at the scene root, so switchSelectedItem disables the
			// item-editing controls; it also focuses and renders through updateItemView, and
			// render does not need trc3d yet.
			this.switchSelectedItem(this.selectedItem = scene.ClientRoot);
			// Refreshes and renders a second time, now with the selection already set.
			this.updateItemView();
			
			// initialize interactive 3d tracker
			this.trc3d = new Tracker3d(this.picFrame , this.scene.camera);
			// The tree must be built after the scene exists; buildSelect then highlights the root
			// node, which raises AfterSelect and runs switchSelectedItem again.
			this.loadTree();
			
			// Clears with the theme background and writes the title at y=5, inside the 25-pixel
			// strip that render never overwrites.
			mainGraphics.Clear(ARGB.toColor(scene.theme.backgroundColor));
			mainGraphics.DrawString("SCENE TITLE: " + scene.sceneTitle +
				"   AUTHOR: " + scene.sceneAuthor , txtFr , txtBr , 10 , 5);
			this.render();
		}

		/// <summary>
		/// renders the current scene
		/// </summary>
		private void render()
		{
			//rendering frame
			start = DateTime.Now.Ticks;
			// renderScene returns a finished frame, which is copied unscaled below the title strip
			// at y=25.
			this.mainGraphics.DrawImageUnscaled(
				this.renderer.renderScene(this.scene),0, 25);
			// Assigning the image on every frame means the first call binds mainBmp to picFrame
			// and later calls keep it bound.
			this.picFrame.Image = mainBmp;
			// The time is taken before picFrame.Update, so the measured frame time excludes the
			// on-screen repaint.
			stop = DateTime.Now.Ticks;
			//////////////////
			this.picFrame.Update();
			
			// Statistics are written only while "Display performance" is checked; otherwise the
			// panels keep the "N/A" set by mnuDispRend_Click.
			if (mnuDispRend.Checked) 
				updateStatusBar(new TimeSpan(stop - start).Duration());
		}
		
		/// <summary>
		/// update status bar with rendering performance
		/// </summary>
		/// <param name="time">time taken to render the frame</param>
		private void updateStatusBar(TimeSpan time)
		{
			float avgFR;
			int polygonCount, vertexCount;
			int polPerSec = 0;
			// A tick is 100 ns, so 10,000,000 ticks make one second; a 25 ms frame is 250,000
			// ticks, giving 10,000,000 / 250,000 = 40 fps. A zero duration yields 0 and avoids a
			// division by zero.
			avgFR = (time.Ticks == 0) ? 0.0f : ((float)10000000 / (float)(time.Ticks));
			polygonCount = scene.polyCount(true);
			vertexCount = scene.vertexCount();
			if (time.Ticks != 0)
				polPerSec = polygonCount * (int)((long)10000000 / time.Ticks);
			stsRend.Panels[0].Text = String.Format("Vertices / Polygons : {0} / {1} ",
				vertexCount.ToString(), polygonCount.ToString());
			stsRend.Panels[1].Text = "Polygons / sec : " + polPerSec.ToString();
			// Milliseconds are truncated to a whole number, so 24.9 ms shows as 24.
			stsRend.Panels[2].Text = "Time per frame (ms) : " + ((long)time.TotalMilliseconds).ToString();
			stsRend.Panels[3].Text = "Avg. framerate (fps) : " + avgFR.ToString();
		}
		
		/// <summary>
		/// Clears the scene
		/// </summary>
		private void clearScene()
		{
			// The timer is stopped first so that no tick can yaw or render while the shapes are
			// being removed.
			this.tmrAnimate.Enabled = false;
			this.scene.clearScene();
			// The selection moves to the root, which loadTree then selects in the tree.
			this.selectedItem = scene.ClientRoot;
			// Rebuilding the tree selects the root node, and AfterSelect then refreshes the panel
			// and renders through switchSelectedItem.
			this.loadTree();
		}

		/// <summary>
		/// user chooses to quit the app
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			// Disposing the main form destroys its window, which ends the Application.Run loop in
			// Main.
			this.Dispose();
		}
		
		/// <summary>
		/// save displayed 3d environment
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void mnuSaveImg_Click(object sender, System.EventArgs e)
		{
			svImg.Title = "Save image...";
			svImg.InitialDirectory = Application.StartupPath;
			svImg.Filter = "Bitmap files (*.bmp) | *.bmp";
			// The default name uses the unpadded minute and second, so 5 minutes 7 seconds gives
			// "Img57".
			svImg.FileName = "Img" + DateTime.Now.Minute.ToString() 
				+ DateTime.Now.Second.ToString();
			// The dialog result is ignored here; the file is written only in svImg_FileOk when the
			// user confirms.
			svImg.ShowDialog();
		}
		
		private void svImg_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Saves picFrame.Image, which is mainBmp, so the file includes the title strip above
			// the rendered frame.
			this.picFrame.Image.Save(svImg.FileName, ImageFormat.Bmp);
		}
		
		/// <summary>
		/// changes camera angle
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void tmrAnimate_Tick(object sender, System.EventArgs e)
		{
			// Each 30 ms tick turns the camera PI/32, so a full 2*PI turn takes 64 ticks, about
			// 1.9 s nominally.
			this.scene.camera.yaw(Mathf.PI/32);
			// Re-aims the camera at the selected shape after every step of the turn.
			scene.focusItem();
			this.render();
		}
		
		/// <summary>
		/// clear scene button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			this.clearScene();
		}
		
		/// <summary>
		/// animation checkbox checked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void chkAnimate_CheckedChanged(object sender, System.EventArgs e)
		{
			this.tmrAnimate.Enabled = this.chkAnimate.Checked;
		}
		
		/// <summary>
		/// determines if a shape object is part of the client space
		/// </summary>
		/// <param name="shape">the object to check</param>
		/// <returns>true if part of client-space else false</returns>
		private bool isValid(Shape shape)
		{
			// Treats every shape except the scene root as editable; the shape must not be null,
			// because Equals is called on it.
			return !shape.Equals(scene.ClientRoot);		
		}

		private Shape isValidReturn(Shape shape)
		{
			// Converts the root to null, so the tracker in picFrame_MouseMove receives no target
			// shape while the root is selected.
			return isValid(shape) ? shape : null;
		}
		
		#region Camera interaction controls
		//camera controls

		/// <summary>
		/// camera zoom-in button click
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnCamP_Click(object sender, System.EventArgs e)
		{
			// Zoom by the factor 0.9; btnCamM uses 1.1 for the opposite direction.
			scene.camera.zoom(0.9f);
			render();
		}
		
		/// <summary>
		/// camera zoom-out button click
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnCamM_Click(object sender, System.EventArgs e)
		{
			scene.camera.zoom(1.1f);
			render();
		}
		
		/// <summary>
		/// camera roll positive (right) button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnRP_Click(object sender, System.EventArgs e)
		{
			// PI/16 is 11.25 degrees per click; the roll, pitch and yaw buttons all use this step
			// in either sign.
			scene.camera.roll(Mathf.PI/16);
			render();
		}
		
		/// <summary>
		/// camera roll negative (left) button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnRM_Click(object sender, System.EventArgs e)
		{
			scene.camera.roll(-Mathf.PI/16);
			render();
		}
		
		/// <summary>
		/// camera pitch positive (up) button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnPP_Click(object sender, System.EventArgs e)
		{
			scene.camera.pitch(Mathf.PI/16);
			render();
		}
		
		/// <summary>
		/// camera pitch negative (down) button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnPM_Click(object sender, System.EventArgs e)
		{
			scene.camera.pitch(-Mathf.PI/16);
			render();
		}
		
		/// <summary>
		/// camera yaw positive (left) button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnYP_Click(object sender, System.EventArgs e)
		{
			scene.camera.yaw(Mathf.PI/16);
			render();
		}
		
		/// <summary>
		/// camera yaw negative (right) button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnYM_Click(object sender, System.EventArgs e)
		{
			scene.camera.yaw(-Mathf.PI/16);
			render();
		}
		
		/// <summary>
		/// camera pan-right button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnPanR_Click(object sender, System.EventArgs e)
		{
			// The pan buttons move by 20 units along one screen axis, with the sign giving the
			// direction.
			scene.camera.pan(20, 0);
			render();
		}
			
		/// <summary>
		/// camera pan-left button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnPanL_Click(object sender, System.EventArgs e)
		{
			scene.camera.pan(-20, 0);
			render();
		}
		
		/// <summary>
		/// camera pan-down button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnPanD_Click(object sender, System.EventArgs e)
		{
			scene.camera.pan(0, -20);
			render();
		}
		
		/// <summary>
		/// camera pan-up button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnPanU_Click(object sender, System.EventArgs e)
		{
			scene.camera.pan(0, 20);
			render();
		}
		
		/// <summary>
		/// camera pan-to-origin button clicked
		/// </summary>
		/// <param name="sender">the object that sent the request</param>
		/// <param name="e">the arguments of the event</param>
		private void btnPanC_Click(object sender, System.EventArgs e)
		{
			// Returns the camera pan to the origin of the scene.
			scene.camera.panToOrigo();
			render();
		}
		#endregion
		
		#region Item-tree management
		private void loadTree()
		{
			// The whole tree is rebuilt from the scene on every call, so it always mirrors the
			// current shape hierarchy.
			this.treeItems.Nodes.Clear();
			TreeNode node = new TreeNode(scene.ClientRoot.attrNoInherit["label"].ToString());
			// Each node's Tag holds its Shape, which treeItems_AfterSelect and buildSelect read
			// back.
			node.Tag = scene.ClientRoot;
			// Children are built recursively from the root, so the tree depth equals the shape
			// nesting depth.
			node.Nodes.AddRange(this.buildTree(scene.ClientRoot, node));
			this.treeItems.Nodes.Add(node);
			// Highlights the node whose shape is selectedItem.
			buildSelect(node);
		}
		
		private TreeNode[] buildTree(Shape shape, TreeNode node)
		{
			TreeNode[] ta;
			// One slot per child shape, filled in index order so the tree keeps the scene's child
			// order.
			ta = new TreeNode[shape.countShapes()];
			TreeNode tn;
			Shape ns;
				
			for (int i = 0; i < shape.countShapes(); i++)
			{
				ns = shape[i];	
				// The label is cast to string here, while the root's label uses ToString, so child
				// labels must be stored as strings.
				tn = new TreeNode((string)ns.attrNoInherit["label"]);
				tn.Tag = ns;
				tn.Nodes.AddRange(buildTree(ns, tn));
				ta[i] = tn;
			}
			
			return ta;
		}
		
		private void buildSelect(TreeNode node)
		{
			// Walks the tree in preorder; if several nodes hold the same shape, the last match
			// stays selected.
			if (((Shape)node.Tag).Equals(this.selectedItem))
			{
				// Setting SelectedNode raises AfterSelect when the node changes, which re-enters
				// switchSelectedItem.
				treeItems.SelectedNode = node;
			}
			
			foreach (TreeNode t in node.Nodes)
				buildSelect(t);
		}
		
		private void treeItems_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Every tree click goes through switchSelectedItem, so the scene selection and the
			// enabled controls follow the tree.
			switchSelectedItem((Shape)this.treeItems.SelectedNode.Tag);
		}
		#endregion
				
		#region Item handling
		
		/// <summary>
		///  sumbitter of new item calls this method to select a newly added shape
		///  it forces selecteditem to toggle, so focus rotates to the new object
		///  etc
		/// </summary>
		/// <param name="newShape">the object to select</param>
		private void switchSelectedItem(Shape newShape)
		{
			// Computed before the assignment; the root counts as "not valid", so every editing
			// control below is disabled for it.
			bool isRoot = !this.isValid(newShape);
			this.selectedItem = newShape;
			// Mirrors the selection into the scene so that focusItem and the mesh tool act on the
			// same shape.
			scene.SelectedShape = this.selectedItem;

			this.scene.focusItem();
			this.tabTransformations.Enabled = !isRoot;
			this.tabMD.Enabled = !isRoot;
			this.btnDelete.Enabled = !isRoot;
			this.btnCut.Enabled = !isRoot;
			this.btnCopy.Enabled = !isRoot;
			this.btnCopyRec.Enabled = !isRoot;
			// Opacity can only be edited when the shape has a color attribute, because
			// numOpac_ValueChanged casts that value to uint.
			this.numOpac.Enabled = !isRoot && this.selectedItem.attr.Contains("color");
			// Refreshes the labels and thumbnails and renders the frame.
			this.updateItemView();
			
			// Leaving the mesh tool on after a selection change would edit the previous target, so
			// the tool is switched off and the first tab shown. Setting SelectedIndex raises
			// tabItem_SelectedIndexChanged, which calls switchSelectedItem again, but IsActive is
			// already false, so the recursion stops there.
			if (scene.MeshDesignTool.IsActive)
			{
				scene.MeshDesignTool.IsActive = false;
				tabItem.SelectedIndex = 0;
			}
		}
		
		/// <summary>
		/// updates the gui according to the current item
		/// </summary>
		private void updateItemView()
		{
			// The paste buttons follow the clipboard state, which is why the clipboard handlers
			// all call this method.
			this.btnPaste.Enabled = clipBoard.hasObject();
			this.btnPasteDel.Enabled = clipBoard.hasObject();
			this.tabItem.Enabled = true;
			// Shows the full type name of the shape, namespace included.
			lblType.Text = this.selectedItem.GetType().ToString();
			lblIPolys.Text = this.selectedItem.polyCount(false).ToString();
			lblChild.Text = this.selectedItem.countShapes().ToString();
			
			if (this.selectedItem.attr.Contains("color"))
			{
				// The color is stored as a packed ARGB uint.
				lblCol.Text = ARGB.ToString((uint)this.selectedItem.attr["color"]);
				// Changing the value raises numOpac_ValueChanged, which writes the same alpha back
				// and calls this method again; the second pass sets an equal value, so the chain
				// ends.
				this.numOpac.Value = ARGB.getAlpha(((uint)this.selectedItem.attr["color"]));
			}
			else
				lblCol.Text = "N/A";
			
			// The previous thumbnail is disposed before it is replaced, so a GDI bitmap is not
			// kept alive on each refresh.
			if (this.picTTex.Image != null)
				this.picTTex.Image.Dispose();
			if (this.selectedItem.attr.Contains("texture"))
			{
				Texture tex = (this.selectedItem.attr["texture"] as Texture);
				// Produces a 60x60 thumbnail to match the box; the abort delegate is only there
				// because the API requires one.
				this.picTTex.Image = tex.TextureBitmap.GetThumbnailImage(60, 60,
					new Image.GetThumbnailImageAbort(() => true), new IntPtr());
			}
			else
			{
				this.picTTex.Image = null;	
			}
			
			// The shader attribute holds a PxRenderer.ShadingType, and its enum name is shown.
			lblShading.Text = (this.selectedItem.attr.Contains("shader")) ?
				((PxRenderer.ShadingType)(this.selectedItem.attr["shader"])).ToString() : "N/A";
			
			// Every refresh ends with a full render, so callers do not need to render again.
			this.printMatrix();
			this.render();
		}
		
		private void btnFocus_Click(object sender, System.EventArgs e)
		{
			scene.focusItem();
			this.render();
		}
		
		/// <summary>
		/// transform selected item
		/// a little muddy, but it all depends on the transformation tab selected
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnTransform_Click(object sender, System.EventArgs e)
		{
			// The index follows the page order in tabTransformations: 0 Scale, 1 Rotate, 2 Move;
			// any other index changes nothing.
			switch (tabTransformations.SelectedIndex)
			{
				case 0: performScale(); break;
				case 1: performRotate(); break;
				case 2: performTranslate(); break;
				default: break;
			}
			
			// Re-aims the camera at the changed item and shows its new matrix before redrawing.
			this.scene.focusItem();
			this.printMatrix();
			this.render();
		}
		
		/// <summary>
		/// performs scaling according to selection
		/// </summary>
		private void performScale()
		
		{
			// shitty shitty syntax from NumericUpDown
			Vectorf4d val = new Vectorf4d((float)numSX.Value, (float)numSY.Value, (float)numSZ.Value);
			// The factors range from 0.1 to 5 in steps of 0.1 and default to 1, so an unchanged
			// Scale tab applies factors of 1 on every axis.
			selectedItem.Transform.scale(val);
		}
		
		/// <summary>
		/// performs rotation according to selection
		/// </summary>
		private void performRotate()
		{
			// When no axis box is checked the click does nothing, because the axis would be the
			// zero vector.
			if (this.chkRX.Checked || this.chkRY.Checked || this.chkRZ.Checked)
			{
				// Degrees from -90 to 90 in steps of 5 are converted to radians.
				float rad = Mathf.toRadians((float)numRD.Value);
				Vectorf4d axis = Vectorf4d.ZERO_VECTOR();
				// Checked axes are summed, so X and Y together give RIGHT+UP, one rotation about
				// the diagonal rather than two separate rotations.
				axis += this.chkRX.Checked ? 
					Vectorf4d.RIGHT() : Vectorf4d.ZERO_VECTOR();
				axis += this.chkRY.Checked ? 
					Vectorf4d.UP() : Vectorf4d.ZERO_VECTOR();
				axis += this.chkRZ.Checked ? 
					Vectorf4d.BACK() : Vectorf4d.ZERO_VECTOR();
				// The rotation is passed to the shape's own Transform matrix.
				selectedItem.Transform.rotate(rad, axis);
			}
		}

		/// <summary>
		/// performs translation according to selection
		/// </summary>
		private void performTranslate()
		{
			// Each component ranges from -100 to 100 in steps of 5 and is passed as one
			// displacement vector.
			Vectorf4d disp = new Vectorf4d(
				(float)numTX.Value, (float)numTY.Value, (float)numTZ.Value);
			selectedItem.Transform.translate(disp);
		}
		
		/// <summary>
		/// reports contents of matrix
		/// </summary>
		private void printMatrix()
		{
			// Shows the selected shape's transform, which changes after transforms, resets and
			// tracker drags.
			lblMatrix.Text = selectedItem.Transform.ToStringSpecial();
			// Forces an immediate repaint, so the label is current before the slower render that
			// follows.
			lblMatrix.Update();
		}

		/// <summary>
		/// sets the matrix of the selected item to identity (I)
		/// </summary>
		private void btnMxClear_Click(object sender, System.EventArgs e)
		{
			// Replaces the shape's transform with a new identity matrix, which discards every
			// scale, rotation and move applied so far.
			selectedItem.Transform = Matrixf4d.identity();
			this.printMatrix();
			this.scene.focusItem();
			render();
		}
		
		//<add items code>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			Shape newShape;
			// Both resolutions are limited by the controls to 1..30 and are passed to every shape
			// constructor.
			int resX = (int)numXres.Value, resY = (int)numYres.Value;
			
			// The index follows the order of the tabNew pages: Quad, Cube, Sphere, Cone, Cylinder.
			switch (tabNew.SelectedIndex)
			{
				case 0:
					newShape = new QuadShape((float)numQuadSide.Value, resX, resY);
					break;
				case 1:
					newShape = new CubeShape((float)numCubeSide.Value, resX, resY);
					break;
				case 2:
					newShape = new SphereShape((float)numSphereRad.Value, resX, resY);
					break;
				case 3:
					// The cast gives both branches of the conditional a common type; the "Rigid"
					// box picks the rigid variant.
					newShape = chkConeR.Checked ? 
						(Shape) new RigidConeShape((float)numConeRad.Value, (float)numConeH.Value, resX, resY) :
					new ConeShape((float)numConeRad.Value, (float)numConeH.Value, resX, resY);
					break;
				case 4:
					newShape = chkCylR.Checked ? 
						(Shape) new RigidCylinderShape((float)numCylRad.Value, (float)numCylH.Value, resX, resY) :
						new CylinderShape((float)numCylRad.Value, (float)numCylH.Value, resX, resY);
					break;
				default:
					// Unreachable through the five tabs, but it keeps newShape definitely
					// assigned.
					newShape = new Shape();
					break;
			}
			
			try {
				// The combo text is a KnownColor name; any exception while storing it is
				// swallowed, and the shape's color attribute is left unchanged.
				newShape.attr["color"] = ARGB.fromColor(Color.FromName(this.ddNewColor.Text));
			}
			catch {}
			// An empty box keeps the label the shape's constructor gave it.
			if (this.txtNewLbl.Text != "")
				newShape.attrNoInherit["label"] = this.txtNewLbl.Text;

			// The new shape becomes a child of the current selection, so with the root selected it
			// is added at the top level.
			this.selectedItem.addShape(newShape);
			// The selection is switched before the tree is rebuilt, so buildSelect highlights the
			// new node.
			switchSelectedItem(newShape);
			this.loadTree();
			render();
		}
		//</add>
		
		private void ddNewColor_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Shows a swatch of the chosen color next to the list.
			this.picNewCol.BackColor = Color.FromName(ddNewColor.Text);
		}
		
		//set alpha value
		private void numOpac_ValueChanged(object sender, System.EventArgs e)
		{
			// The root has no editable color, so changes made while the root is selected are
			// ignored.
			if (!selectedItem.Equals(scene.ClientRoot))
			{
				// The value range is 0..255, so the byte cast always fits; only the alpha byte of
				// the stored ARGB is replaced.
				selectedItem.attr["color"] = ARGB.setAlpha((uint)selectedItem.attr["color"], (byte)this.numOpac.Value);
				this.updateItemView();
			}
		}
		
		//delete item
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (!selectedItem.Equals(scene.ClientRoot))
			{
				// The shape is detached from its parent, and the selection then moves to that
				// parent.
				selectedItem.parentShape.removeShape(selectedItem);
				this.switchSelectedItem(selectedItem.parentShape);
				this.loadTree();
			}
		}

		//cut item
		private void btnCut_Click(object sender, System.EventArgs e)
		{
			if (!selectedItem.Equals(scene.ClientRoot))
			{
				// The shape itself is put on the clipboard, not a copy, so pasting reinserts the
				// same object.
				this.clipBoard.push(this.selectedItem);
				this.selectedItem.parentShape.removeShape(selectedItem);
				this.switchSelectedItem(selectedItem.parentShape);
				// The panel is refreshed so that the paste buttons become enabled.
				this.updateItemView();
				this.loadTree();
			}
		}

		//copy item
		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			//copy a shape
			if (!selectedItem.Equals(scene.ClientRoot))
			{
				// A clone with its children cleared, so only this shape is copied; btnCopyRec
				// keeps the clone's children.
				Shape item = this.selectedItem.clone();
				item.clearChildren();
				this.clipBoard.push(item);
				updateItemView();
			}
		}
		
		private void btnCopyRec_Click(object sender, System.EventArgs e)
		{
			//copy shape
			if (!selectedItem.Equals(scene.ClientRoot))
			{
				// Pushes the clone with its children kept, copying the whole subtree.
				this.clipBoard.push(this.selectedItem.clone());
				updateItemView();
			}
		}
		
		//paste
		private void btnPaste_Click(object sender, System.EventArgs e)
		{
			if (clipBoard.hasObject())
			{
				// The pasted shape is added as a child of the current selection.
				Shape item = clipBoard.pop();
				this.selectedItem.addShape(item);
				// Assigned directly, without switchSelectedItem; the loadTree call below
				// highlights the new node, and AfterSelect then runs switchSelectedItem for it.
				this.selectedItem = item;
				// Refreshes the paste buttons from the clipboard state after the pop, then
				// renders.
				updateItemView();
				this.loadTree();
			}
		}
		
		//delete clipboard contents
		private void btnPasteDel_Click(object sender, System.EventArgs e)
		{
			// Empties the clipboard; the refresh then disables the paste buttons.
			clipBoard.clear();
			updateItemView();
		}
		#endregion

		#region MeshDesigner

		private void toggleMeshDesign(bool on)
		{
			// Leaving the mesh tool turns it off first, so the check in switchSelectedItem does
			// not reset the tab the user has just chosen.
			if (!on)
			{
				// The tool is off before switchSelectedItem runs, so that it leaves the tab the
				// user chose.
				scene.MeshDesignTool.IsActive = false;
				// Re-runs the selection logic to restore the panel and controls for the same
				// shape.
				switchSelectedItem(this.selectedItem);
			}
			else
			{
				// Entering the tool always starts in point mode; the radio change routes through
				// switchSelectedType.
				this.rbtnMdPoint.Checked = true;
				// The tool edits whichever shape is selected when the Mesh Design tab opens.
				scene.MeshDesignTool.TargetShape = this.selectedItem;
			}
			// Set on both paths; the off path already cleared it above.
			scene.MeshDesignTool.IsActive = on;
			render();
		}

		/// <summary>
		/// select buttons
		/// </summary>
		private void btnMdDec_Click(object sender, System.EventArgs e)
		{
			// The "<" and ">" buttons step the tool by 1, and "<<" and ">>" step it by 10.
			scene.MeshDesignTool.stepBackward(1);
			render();
		}
		private void btnMdInc_Click(object sender, System.EventArgs e)
		{
			scene.MeshDesignTool.stepForward(1);
			render();
		}
		private void btnMdDecB_Click(object sender, System.EventArgs e)
		{
			scene.MeshDesignTool.stepBackward(10);
			render();
		}
		private void btnMdIncB_Click(object sender, System.EventArgs e)
		{
			scene.MeshDesignTool.stepForward(10);
			render();
		}

		/// <summary>
		///  changed selected tab
		/// </summary>
		private void tabItem_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Index 1 is the Mesh Design page; Transform (0) and Add item (2) both switch the tool
			// off.
			int n = tabItem.SelectedIndex;
			
			if (n == 1)
			{
				toggleMeshDesign(true);
				return;
			} 
			toggleMeshDesign(false);
		}
		
		/// <summary>
		/// toggle selection
		/// </summary>
		private void btnMdSel_Click(object sender, System.EventArgs e)
		{
			// Toggles the selection state of the tool's current element.
			scene.MeshDesignTool.toggleSelection();
			render();
		}

		/// <summary>
		/// move points
		/// </summary>
		private void btnMdTransform_Click(object sender, System.EventArgs e)
		{
			// Moves the tool's selection by the X, Y, Z amounts, each from -100 to 100.
			scene.MeshDesignTool.translate(new Vectorf4d(
				(float)numMdX.Value, 
				(float)numMdY.Value,
				(float)numMdZ.Value));
			
			render();
		}

		/// <summary>
		/// add
		/// </summary>
		private void btnMdAdd_Click(object sender, System.EventArgs e)
		{
			scene.MeshDesignTool.addPoint();

			render();
		}

		/// <summary>
		/// connect
		/// </summary>
		private void btnMdCon_Click(object sender, System.EventArgs e)
		{
			scene.MeshDesignTool.connect();

			render();
		}
		
		/// <summary>
		/// deselect all
		/// </summary>
		private void btnMdDeSel_Click(object sender, System.EventArgs e)
		{
			// Clears every element selected in the tool.
			scene.MeshDesignTool.deselectAll();
			render();
		}

		/// <summary>
		/// radio buttons
		/// </summary>
		private void rbtnMdPoint_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires for the button being unchecked as well as the one being
			// checked, so only the checked one switches the type.
			if (this.rbtnMdPoint.Checked) 
				this.switchSelectType(MeshDesigner.SelectType.VERTEX);
		}
		
		private void rbtnMdFace_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rbtnMdFace.Checked) 
				this.switchSelectType(MeshDesigner.SelectType.FACE);
		}

		private void rbnFaceF_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rbnFaceF.Checked)
				this.switchSelectType(MeshDesigner.SelectType.VERTEX_FAMILY);
		}
		
		/// <summary>
		/// common wrapper for changing select type
		/// </summary>
		/// <param name="selectType">the new select type</param>
		private void switchSelectType(MeshDesigner.SelectType selectType)
		{
			// The tool's selection type follows the radio buttons, and the frame is redrawn to
			// show the new highlight.
			scene.MeshDesignTool.SelectionType = selectType;
			render();
		}
		#endregion

		#region MeshDesignEditColors

		/// <summary>
		/// changing color of all points in a point set
		/// </summary>
		private void btnMdColSet_Click(object sender, System.EventArgs e)
		{
			// The combo holds a KnownColor name, which is converted to packed ARGB for the tool.
			scene.MeshDesignTool.editColor(
				ARGB.fromColor(Color.FromName(this.ddMdEdCol.Text))
			);
			render();
		}
		
		/// <summary>
		/// things not related to shape -> menu
		/// </summary>

		private void mnuCamXY_Click(object sender, System.EventArgs e)
		{
			// Moves the camera to the XY preset; the YZ and XZ items use the other presets.
			scene.camera.snapToPlane(Camera.CamPreset.XY_PLANE);
			render();
		}

		private void mnuCamYZ_Click(object sender, System.EventArgs e)
		{
			scene.camera.snapToPlane(Camera.CamPreset.YZ_PLANE);
			render();
		}

		private void mnuCamXZ_Click(object sender, System.EventArgs e)
		{
			scene.camera.snapToPlane(Camera.CamPreset.XZ_PLANE);
			render();
		}

		private void mnuDispRend_Click(object sender, System.EventArgs e)
		{
			// The menu check doubles as the flag that render reads.
			this.mnuDispRend.Checked = !(this.mnuDispRend.Checked);

			//remove values of off
			stsRend.Panels[0].Text = "N/A";
			stsRend.Panels[1].Text = "N/A";
			stsRend.Panels[2].Text = "N/A";
			stsRend.Panels[3].Text = "N/A";
			// After the panels are reset to "N/A", render refills them only when the option is now
			// on.
			render();
		}

		private void mnuBFC_Click(object sender, System.EventArgs e)
		{
			this.mnuBFC.Checked = !mnuBFC.Checked;
			// The renderer reads this flag on the next render.
			this.renderer.backCulling = mnuBFC.Checked;
			render();
		}

		private void mnuClipping_Click(object sender, System.EventArgs e)
		{
			this.mnuClipping.Checked = !mnuClipping.Checked;
			// Clipping is switched in the renderer and takes effect on the next frame.
			this.renderer.screenClipping = mnuClipping.Checked;
			render();
		}
		
		private void mnuAxis_Click(object sender, System.EventArgs e)
		{
			mnuAxis.Checked = !mnuAxis.Checked;
			// The scene decides whether to draw the axis set from this property.
			scene.DisplayAxisSet = this.mnuAxis.Checked;
			render();
		}

		private void mnuProjOrth_Click(object sender, System.EventArgs e)
		{
			// Projection is a camera property, so it applies to every later frame.
			scene.camera.Perspective = Camera.PerspectiveType.ORTHOGRAPHIC;
			mnuProjOrth.RadioCheck = true;
			
			render();
		}
		
		private void mnuProjPersp_Click(object sender, System.EventArgs e)
		{
			scene.camera.Perspective = Camera.PerspectiveType.PERSPECTIVE;
			mnuProjPersp.RadioCheck = true;
			
			render();
		}
		
		private void mnuLensTele_Click(object sender, System.EventArgs e)
		{
			// The lens items set the camera's lens type and then redraw.
			scene.camera.Lens = Camera.LensType.TELESCOPIC;
			mnuLensTele.RadioCheck = true;
			
			render();
		}
		
		private void mnuLensNorm_Click(object sender, System.EventArgs e)
		{
			scene.camera.Lens = Camera.LensType.NORMAL;
			mnuLensNorm.RadioCheck = true;
			
			render();
		}
		
		private void mnuLensWA_Click(object sender, System.EventArgs e)
		{
			scene.camera.Lens = Camera.LensType.WIDE_ANGLE;
			mnuLensWA.RadioCheck = true;
			
			render();
		}
		
		private void mnuThemeL_Click(object sender, System.EventArgs e)
		{
			// Replaces the theme object; the redraw picks up the new theme.
			scene.Theme = new SceneTheme(SceneTheme.SceneThemeType.LIGHT);
			render();
		}
		
		private void mnuThemeD_Click(object sender, System.EventArgs e)
		{
			scene.Theme = new SceneTheme(SceneTheme.SceneThemeType.DARK);
			render();
		}
		
		private void mnuAbout_Click(object sender, System.EventArgs e)
		{
			// Shown modelessly, so the editor stays usable.
			AboutVectrix abv = new AboutVectrix();
			abv.Show();
		}
		#endregion

		/// <summary>
		/// opens pixel-rendering dialog
		/// </summary>
		private void btnPxRend_Click(object sender, System.EventArgs e)
		{
			// Opens a separate pixel-render window for the current scene, titled from txtPxTitle.
			new PxRender(this.scene, txtPxTitle.Text).Show();
		}
		
		/// <summary>
		/// sets the intensity of the global light source
		/// </summary>
		private void numInt_ValueChanged(object sender, System.EventArgs e)
		{
			// The control's 0..100 value is scaled to 0.0..1.0, so 100 gives 1.0 and 40 gives 0.4;
			// nothing is rendered here.
			this.scene.LightSource.Intensity = ((float)numInt.Value)/100;
		}

		private void chkFog_CheckedChanged(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Tracking-mode radiobuttons
		/// </summary>
		private void rbtnCamPan_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the newly checked button sets the tracker mode.
			if (this.rbtnCamPan.Checked)
				this.trc3d.TrackingMode = Tracker3d.TrackMode.Pan;
		}

		private void rbtnCamT_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rbtnCamT.Checked)
				this.trc3d.TrackingMode = Tracker3d.TrackMode.Translate;
		}

		private void rbtnCamS_CheckedChanged(object sender, System.EventArgs e)
		{
			if (this.rbtnCamS.Checked)
				this.trc3d.TrackingMode = Tracker3d.TrackMode.Scale;
		}
		
		/// <summary>
		/// Handle tracking mode change press
		/// </summary>
		private void picFrame_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Starts a drag at the mouse position; the tracker reports it through isEngaged.
			this.trc3d.grip(e);
		}

		/// <summary>
		/// handle tracking mode change release
		/// </summary>
		private void picFrame_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Ends the drag, so later mouse moves are ignored.
			this.trc3d.drop();
		}

		/// <summary>
		/// handle camera tracking mode
		/// </summary>
		private void picFrame_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Mouse moves without a drag are ignored.
			if (this.trc3d.isEngaged)
			{
				// The root is passed as null, so the tracker gets no shape to move while the root
				// is selected.
				this.trc3d.move(isValidReturn(this.selectedItem), e);
				// Modes other than Pan refresh the matrix label and re-focus the camera after
				// every move.
				if (this.trc3d.TrackingMode != Tracker3d.TrackMode.Pan)
				{
				    this.printMatrix();
				    scene.focusItem();
				}
				// Redraws on every mouse move while the drag lasts.
				this.render();
			}
		}
	}
}
