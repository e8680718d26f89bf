using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsMobile.Status;
using Microsoft.WindowsCE.Forms;
using ScreenOrientation = Microsoft.WindowsCE.Forms.ScreenOrientation;
using System.Threading;


namespace RenreDex
{
	public class ObroNia : Form
	{
		#region Fields

		private System.ComponentModel.IContainer components;
		private Panel pnlSignatureArea;
		private PictureBox picNavigator;
		private Panel pnlOptionsFrame;
		private Panel pnlOptions;
		private PictureBox picSave;
		private PictureBox picLoad;
		private PictureBox picBtnRight;
		private PictureBox picBtnLeft;
		private Panel pnlMainFrame;
		private PictureBox picBtnUp;
		private PictureBox picBtnDown;
		private System.Windows.Forms.Timer timerMoveDelay;
		private PictureBox picNew;
		private PictureBox picBtnUndo;
		private PictureBox picOptions;
		private Panel pnlZoomFrame;
		private Panel pnlZoom;
		private PictureBox picZoomIn;
		private PictureBox picZoomOut;
		private PictureBox picBtnZoom;
		private PictureBox picBtnOptions;
		private PictureBox picZoomDouble;
		private PictureBox picZoomHalf;
		private PictureBox picZoomRegular;
		private PictureBox picBtnNoteOptions;
		private PictureBox picBtnPenOptions;
		private PictureBox picBtnExpandArrow;
		private PictureBox picBtnMinimize;
		private PictureBox picBtnAutoExpand;
		private PictureBox picBtnPenWidth;
		private PictureBox picBtnRotateScreen;
		private System.Windows.Forms.Timer timer1;

		private PictureBox picCamera;
		private PictureBox picHelp;
		private PictureBox picAbout;
		private PictureBox picExit;

		private Label lblBtnName;

		// General Private members
		private SystemState m_objState;
		private SpTrayIconManager m_objTrayManager;
		private Icon m_objIconSimple;
		private String m_strCurrentNoteName = "";
		private WritingControl m_wndSignature = new WritingControl();
		private bool m_bEnableAutoExpand;
		private bool m_bDisableNavigationButtons;
		private NotesList m_pnlNotesList;
		private NoteSave m_pnlNoteSave;
		private OptionsPane m_pnlOptionsPane;
		private ColorsPane m_pnlColorsPane;
		private PenWidthPane m_pnlPenWidthPane;
		private StartupPane m_pnlStartupPane;
		private AutoExpandPane m_pnlAutoExpand;
		private RemindersManager m_objRemindersManager;
		private ResizePane m_objResizePane;
		private SpoonHelper m_spoonHelper;
		private Panel m_pnlPopup;
		private UserControl m_pnlPopupUserControl;
		private PowerManager powerManager1;

		//Operation Variables
		private bool m_bNeedSave = false;
		private bool m_bMouseDown;
		private int m_iSelectedPicButtonIndex = -1;

		//Layout members
		// Objects buttons layout
		List<PictureBox> m_lstPopupPics = new List<PictureBox>(); // This will be set in the show popup function

		private bool m_bEnableSpoonHelper = true;
		private bool m_bShowReminders;
		private List<string> m_lstButtonsStrings = new List<string>();

		System.Drawing.Color BACK_COLOR = System.Drawing.Color.Black;
		System.Drawing.Color BACK_COLOR_CLICKED = System.Drawing.Color.Gold;
		System.Drawing.Color BACK_COLOR_ZOOM1 = System.Drawing.Color.DimGray;


		private const int DEFAULT_STEPS = 2;
		private const int STEP_SIZE = 25;

		// Directions of the signature move
		public enum MoveSignature
		{
			None = -1,
			Left,
			Right,
			Up,
			Down
		};
		private MoveSignature m_nHorizontalMoveQueue = MoveSignature.None;
		private MoveSignature m_nVerticalMoveQueue = MoveSignature.None;
		private MoveSignature m_nHorizontalMoveRequired = MoveSignature.None;
		private MoveSignature m_nVerticalMoveRequired = MoveSignature.None;

		private int m_iNavigatorX = -1;
		private int m_iNavigatorY = -1;

		private DateTime m_datLastHorizontalMoveRequired = System.DateTime.Now;
		private DateTime m_datLastVerticalMoveRequired = System.DateTime.Now;

		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnlSignatureArea = new System.Windows.Forms.Panel();
			this.pnlZoomFrame = new System.Windows.Forms.Panel();
			this.pnlZoom = new System.Windows.Forms.Panel();
			this.picZoomIn = new System.Windows.Forms.PictureBox();
			this.picZoomOut = new System.Windows.Forms.PictureBox();
			this.picZoomHalf = new System.Windows.Forms.PictureBox();
			this.picZoomRegular = new System.Windows.Forms.PictureBox();
			this.picZoomDouble = new System.Windows.Forms.PictureBox();
			this.picBtnZoom = new System.Windows.Forms.PictureBox();
			this.pnlOptionsFrame = new System.Windows.Forms.Panel();
			this.pnlOptions = new System.Windows.Forms.Panel();
			this.picNew = new System.Windows.Forms.PictureBox();
			this.picLoad = new System.Windows.Forms.PictureBox();
			this.picSave = new System.Windows.Forms.PictureBox();
			this.picOptions = new System.Windows.Forms.PictureBox();
			this.picCamera = new System.Windows.Forms.PictureBox();
			this.picHelp = new System.Windows.Forms.PictureBox();
			this.picAbout = new System.Windows.Forms.PictureBox();
			this.picExit = new System.Windows.Forms.PictureBox();
			this.picBtnAutoExpand = new System.Windows.Forms.PictureBox();
			this.picBtnPenWidth = new System.Windows.Forms.PictureBox();
			this.picBtnPenOptions = new System.Windows.Forms.PictureBox();
			this.picBtnExpandArrow = new System.Windows.Forms.PictureBox();
			this.picBtnMinimize = new System.Windows.Forms.PictureBox();
			this.picBtnRotateScreen = new System.Windows.Forms.PictureBox();
			this.picBtnNoteOptions = new System.Windows.Forms.PictureBox();
			this.picBtnOptions = new System.Windows.Forms.PictureBox();
			this.picBtnUndo = new System.Windows.Forms.PictureBox();
			this.picNavigator = new System.Windows.Forms.PictureBox();
			this.picBtnRight = new System.Windows.Forms.PictureBox();
			this.picBtnLeft = new System.Windows.Forms.PictureBox();
			this.pnlMainFrame = new System.Windows.Forms.Panel();
			this.picBtnUp = new System.Windows.Forms.PictureBox();
			this.picBtnDown = new System.Windows.Forms.PictureBox();
			this.timerMoveDelay = new System.Windows.Forms.Timer();
			this.timer1 = new System.Windows.Forms.Timer();
			this.lblBtnName = new System.Windows.Forms.Label();
			this.pnlSignatureArea.SuspendLayout();
			this.pnlZoomFrame.SuspendLayout();
			this.pnlZoom.SuspendLayout();
			this.pnlOptionsFrame.SuspendLayout();
			this.pnlOptions.SuspendLayout();
			this.pnlMainFrame.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlSignatureArea
			// 
			this.pnlSignatureArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlSignatureArea.BackColor = System.Drawing.Color.DimGray;
			this.pnlSignatureArea.Controls.Add(this.pnlZoomFrame);
			this.pnlSignatureArea.Controls.Add(this.picBtnZoom);
			this.pnlSignatureArea.Controls.Add(this.pnlOptionsFrame);
			this.pnlSignatureArea.Controls.Add(this.picBtnAutoExpand);
			this.pnlSignatureArea.Controls.Add(this.picBtnPenWidth);
			this.pnlSignatureArea.Controls.Add(this.picBtnPenOptions);
			this.pnlSignatureArea.Controls.Add(this.picBtnExpandArrow);
			this.pnlSignatureArea.Controls.Add(this.picBtnMinimize);
			this.pnlSignatureArea.Controls.Add(this.picBtnRotateScreen);
			this.pnlSignatureArea.Controls.Add(this.picBtnNoteOptions);
			this.pnlSignatureArea.Controls.Add(this.picBtnOptions);
			this.pnlSignatureArea.Controls.Add(this.picBtnUndo);
			this.pnlSignatureArea.Controls.Add(this.picNavigator);
			this.pnlSignatureArea.Location = new System.Drawing.Point(1, 1);
			this.pnlSignatureArea.Name = "pnlSignatureArea";
			this.pnlSignatureArea.Size = new System.Drawing.Size(222, 218);
			// 
			// pnlZoomFrame
			// 
			this.pnlZoomFrame.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlZoomFrame.BackColor = System.Drawing.Color.Gold;
			this.pnlZoomFrame.Controls.Add(this.pnlZoom);
			this.pnlZoomFrame.Location = new System.Drawing.Point(182, 80);
			this.pnlZoomFrame.Name = "pnlZoomFrame";
			this.pnlZoomFrame.Size = new System.Drawing.Size(35, 136);
			this.pnlZoomFrame.Visible = false;
			// 
			// pnlZoom
			// 
			this.pnlZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlZoom.BackColor = System.Drawing.Color.Black;
			this.pnlZoom.Controls.Add(this.picZoomIn);
			this.pnlZoom.Controls.Add(this.picZoomOut);
			this.pnlZoom.Controls.Add(this.picZoomHalf);
			this.pnlZoom.Controls.Add(this.picZoomRegular);
			this.pnlZoom.Controls.Add(this.picZoomDouble);
			this.pnlZoom.Location = new System.Drawing.Point(1, 1);
			this.pnlZoom.Name = "pnlZoom";
			this.pnlZoom.Size = new System.Drawing.Size(33, 134);
			// 
			// picZoomIn
			// 
			this.picZoomIn.Location = new System.Drawing.Point(4, 4);
			this.picZoomIn.Name = "picZoomIn";
			this.picZoomIn.Size = new System.Drawing.Size(24, 24);
			this.picZoomIn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picZoomIn.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picZoomOut
			// 
			this.picZoomOut.Location = new System.Drawing.Point(4, 29);
			this.picZoomOut.Name = "picZoomOut";
			this.picZoomOut.Size = new System.Drawing.Size(24, 24);
			this.picZoomOut.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picZoomOut.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picZoomHalf
			// 
			this.picZoomHalf.Location = new System.Drawing.Point(4, 54);
			this.picZoomHalf.Name = "picZoomHalf";
			this.picZoomHalf.Size = new System.Drawing.Size(24, 24);
			this.picZoomHalf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picZoomHalf.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picZoomRegular
			// 
			this.picZoomRegular.Location = new System.Drawing.Point(4, 79);
			this.picZoomRegular.Name = "picZoomRegular";
			this.picZoomRegular.Size = new System.Drawing.Size(24, 24);
			this.picZoomRegular.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picZoomRegular.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picZoomDouble
			// 
			this.picZoomDouble.Location = new System.Drawing.Point(4, 104);
			this.picZoomDouble.Name = "picZoomDouble";
			this.picZoomDouble.Size = new System.Drawing.Size(24, 24);
			this.picZoomDouble.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picZoomDouble.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picBtnZoom
			// 
			this.picBtnZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.picBtnZoom.BackColor = System.Drawing.Color.Black;
			this.picBtnZoom.Location = new System.Drawing.Point(197, 196);
			this.picBtnZoom.Name = "picBtnZoom";
			this.picBtnZoom.Size = new System.Drawing.Size(20, 20);
			this.picBtnZoom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picBtnZoom.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// pnlOptionsFrame
			// 
			this.pnlOptionsFrame.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pnlOptionsFrame.BackColor = System.Drawing.Color.Gold;
			this.pnlOptionsFrame.Controls.Add(this.pnlOptions);
			this.pnlOptionsFrame.Location = new System.Drawing.Point(9, 50);
			this.pnlOptionsFrame.Name = "pnlOptionsFrame";
			this.pnlOptionsFrame.Size = new System.Drawing.Size(204, 129);
			// 
			// pnlOptions
			// 
			this.pnlOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlOptions.BackColor = System.Drawing.Color.Black;
			this.pnlOptions.Controls.Add(this.lblBtnName);
			this.pnlOptions.Controls.Add(this.picNew);
			this.pnlOptions.Controls.Add(this.picLoad);
			this.pnlOptions.Controls.Add(this.picCamera);
			this.pnlOptions.Controls.Add(this.picSave);
			this.pnlOptions.Controls.Add(this.picOptions);
			this.pnlOptions.Controls.Add(this.picHelp);
			this.pnlOptions.Controls.Add(this.picAbout);
			this.pnlOptions.Controls.Add(this.picExit);
			this.pnlOptions.Location = new System.Drawing.Point(1, 1);
			this.pnlOptions.Name = "pnlOptions";
			this.pnlOptions.Size = new System.Drawing.Size(202, 127);
			// 
			// picNew
			// 
			this.picNew.Location = new System.Drawing.Point(4, 8);
			this.picNew.Name = "picNew";
			this.picNew.Size = new System.Drawing.Size(48, 48);
			this.picNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picNew.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picLoad
			// 
			this.picLoad.Location = new System.Drawing.Point(53, 8);
			this.picLoad.Name = "picLoad";
			this.picLoad.Size = new System.Drawing.Size(48, 48);
			this.picLoad.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picLoad.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picSave
			// 
			this.picSave.Location = new System.Drawing.Point(151, 8);
			this.picSave.Name = "picSave";
			this.picSave.Size = new System.Drawing.Size(48, 48);
			this.picSave.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picSave.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picOptions
			// 
			this.picOptions.Location = new System.Drawing.Point(4, 57);
			this.picOptions.Name = "picOptions";
			this.picOptions.Size = new System.Drawing.Size(48, 48);
			this.picOptions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picOptions.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picCamera
			// 
			this.picCamera.Location = new System.Drawing.Point(102, 8);
			this.picCamera.Name = "picCamera";
			this.picCamera.Size = new System.Drawing.Size(48, 48);
			this.picCamera.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picCamera.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picHelp
			// 
			this.picHelp.Location = new System.Drawing.Point(53, 57);
			this.picHelp.Name = "picHelp";
			this.picHelp.Size = new System.Drawing.Size(48, 48);
			this.picHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picHelp.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picAbout
			// 
			this.picAbout.Location = new System.Drawing.Point(102, 57);
			this.picAbout.Name = "picAbout";
			this.picAbout.Size = new System.Drawing.Size(48, 48);
			this.picAbout.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picAbout.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picExit
			// 
			this.picExit.Location = new System.Drawing.Point(151, 57);
			this.picExit.Name = "picExit";
			this.picExit.Size = new System.Drawing.Size(48, 48);
			this.picExit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picExit.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picBtnAutoExpand
			// 
			this.picBtnAutoExpand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picBtnAutoExpand.BackColor = System.Drawing.Color.Black;
			this.picBtnAutoExpand.Location = new System.Drawing.Point(128, 5);
			this.picBtnAutoExpand.Name = "picBtnAutoExpand";
			this.picBtnAutoExpand.Size = new System.Drawing.Size(20, 20);
			this.picBtnAutoExpand.Visible = false;
			this.picBtnAutoExpand.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picBtnAutoExpand.Paint += new System.Windows.Forms.PaintEventHandler(this.picButtonFrame_Paint);
			// 
			// picBtnPenWidth
			// 
			this.picBtnPenWidth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picBtnPenWidth.BackColor = System.Drawing.Color.Black;
			this.picBtnPenWidth.Location = new System.Drawing.Point(59, 5);
			this.picBtnPenWidth.Name = "picBtnPenWidth";
			this.picBtnPenWidth.Size = new System.Drawing.Size(20, 20);
			this.picBtnPenWidth.Visible = false;
			this.picBtnPenWidth.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picBtnPenWidth.Paint += new System.Windows.Forms.PaintEventHandler(this.picButtonFrame_Paint);
			// 
			// picBtnPenOptions
			// 
			this.picBtnPenOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picBtnPenOptions.BackColor = System.Drawing.Color.Black;
			this.picBtnPenOptions.Location = new System.Drawing.Point(82, 5);
			this.picBtnPenOptions.Name = "picBtnPenOptions";
			this.picBtnPenOptions.Size = new System.Drawing.Size(20, 20);
			this.picBtnPenOptions.Visible = false;
			this.picBtnPenOptions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picBtnPenOptions.Paint += new System.Windows.Forms.PaintEventHandler(this.picBtnPenOptions_Paint);
			// 
			// picBtnExpandArrow
			// 
			this.picBtnExpandArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picBtnExpandArrow.BackColor = System.Drawing.Color.Black;
			this.picBtnExpandArrow.Location = new System.Drawing.Point(174, 5);
			this.picBtnExpandArrow.Name = "picBtnExpandArrow";
			this.picBtnExpandArrow.Size = new System.Drawing.Size(20, 20);
			this.picBtnExpandArrow.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picBtnExpandArrow.Paint += new System.Windows.Forms.PaintEventHandler(this.picButtonFrame_Paint);
			// 
			// picBtnMinimize
			// 
			this.picBtnMinimize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picBtnMinimize.BackColor = System.Drawing.Color.Black;
			this.picBtnMinimize.Location = new System.Drawing.Point(197, 5);
			this.picBtnMinimize.Name = "picBtnMinimize";
			this.picBtnMinimize.Size = new System.Drawing.Size(20, 20);
			this.picBtnMinimize.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picBtnMinimize.Paint += new System.Windows.Forms.PaintEventHandler(this.picButtonFrame_Paint);
			// 
			// picBtnRotateScreen
			// 
			this.picBtnRotateScreen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picBtnRotateScreen.BackColor = System.Drawing.Color.Black;
			this.picBtnRotateScreen.Location = new System.Drawing.Point(151, 5);
			this.picBtnRotateScreen.Name = "picBtnRotateScreen";
			this.picBtnRotateScreen.Size = new System.Drawing.Size(20, 20);
			this.picBtnRotateScreen.Visible = false;
			this.picBtnRotateScreen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picBtnRotateScreen.Paint += new System.Windows.Forms.PaintEventHandler(this.picButtonFrame_Paint);
			// 
			// picBtnNoteOptions
			// 
			this.picBtnNoteOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picBtnNoteOptions.BackColor = System.Drawing.Color.Black;
			this.picBtnNoteOptions.Location = new System.Drawing.Point(105, 5);
			this.picBtnNoteOptions.Name = "picBtnNoteOptions";
			this.picBtnNoteOptions.Size = new System.Drawing.Size(20, 20);
			this.picBtnNoteOptions.Visible = false;
			this.picBtnNoteOptions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picBtnNoteOptions.Paint += new System.Windows.Forms.PaintEventHandler(this.picBtnNoteOptions_Paint);
			// 
			// picBtnOptions
			// 
			this.picBtnOptions.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.picBtnOptions.BackColor = System.Drawing.Color.Black;
			this.picBtnOptions.Location = new System.Drawing.Point(102, 196);
			this.picBtnOptions.Name = "picBtnOptions";
			this.picBtnOptions.Size = new System.Drawing.Size(20, 20);
			this.picBtnOptions.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picBtnOptions.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picBtnUndo
			// 
			this.picBtnUndo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.picBtnUndo.BackColor = System.Drawing.Color.Black;
			this.picBtnUndo.Location = new System.Drawing.Point(4, 196);
			this.picBtnUndo.Name = "picBtnUndo";
			this.picBtnUndo.Size = new System.Drawing.Size(20, 20);
			this.picBtnUndo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picButton_MouseDown);
			this.picBtnUndo.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			// 
			// picNavigator
			// 
			this.picNavigator.Location = new System.Drawing.Point(0, 0);
			this.picNavigator.Name = "picNavigator";
			this.picNavigator.Size = new System.Drawing.Size(52, 56);
			this.picNavigator.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picNavigator_MouseDown);
			this.picNavigator.MouseMove += new System.Windows.Forms.MouseEventHandler(this.picNavigator_MouseMove);
			this.picNavigator.Paint += new System.Windows.Forms.PaintEventHandler(this.picNavigator_Paint);
			this.picNavigator.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picNavigator_MouseUp);
			// 
			// picBtnRight
			// 
			this.picBtnRight.BackColor = System.Drawing.Color.Black;
			this.picBtnRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.picBtnRight.Location = new System.Drawing.Point(232, 10);
			this.picBtnRight.Name = "picBtnRight";
			this.picBtnRight.Size = new System.Drawing.Size(8, 220);
			this.picBtnRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBtnRight_MouseDown);
			this.picBtnRight.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			this.picBtnRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBtnRight_MouseUp);
			// 
			// picBtnLeft
			// 
			this.picBtnLeft.BackColor = System.Drawing.Color.Black;
			this.picBtnLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.picBtnLeft.Location = new System.Drawing.Point(0, 10);
			this.picBtnLeft.Name = "picBtnLeft";
			this.picBtnLeft.Size = new System.Drawing.Size(8, 220);
			this.picBtnLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBtnLeft_MouseDown);
			this.picBtnLeft.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			this.picBtnLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBtnLeft_MouseUp);
			// 
			// pnlMainFrame
			// 
			this.pnlMainFrame.BackColor = System.Drawing.Color.Gold;
			this.pnlMainFrame.Controls.Add(this.pnlSignatureArea);
			this.pnlMainFrame.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlMainFrame.Location = new System.Drawing.Point(8, 10);
			this.pnlMainFrame.Name = "pnlMainFrame";
			this.pnlMainFrame.Size = new System.Drawing.Size(224, 220);
			// 
			// picBtnUp
			// 
			this.picBtnUp.BackColor = System.Drawing.Color.Black;
			this.picBtnUp.Dock = System.Windows.Forms.DockStyle.Top;
			this.picBtnUp.Location = new System.Drawing.Point(0, 0);
			this.picBtnUp.Name = "picBtnUp";
			this.picBtnUp.Size = new System.Drawing.Size(240, 10);
			this.picBtnUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBtnUp_MouseDown);
			this.picBtnUp.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			this.picBtnUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBtnUp_MouseUp);
			// 
			// picBtnDown
			// 
			this.picBtnDown.BackColor = System.Drawing.Color.Black;
			this.picBtnDown.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.picBtnDown.Location = new System.Drawing.Point(0, 230);
			this.picBtnDown.Name = "picBtnDown";
			this.picBtnDown.Size = new System.Drawing.Size(240, 10);
			this.picBtnDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.picBtnDown_MouseDown);
			this.picBtnDown.Paint += new System.Windows.Forms.PaintEventHandler(this.picButton_Paint);
			this.picBtnDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picBtnDown_MouseUp);
			// 
			// timerMoveDelay
			// 
			this.timerMoveDelay.Interval = 400;
			this.timerMoveDelay.Tick += new System.EventHandler(this.timerMoveDelay_Tick);
			//
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 10000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// lblBtnName
			// 
			this.lblBtnName.ForeColor = System.Drawing.Color.Silver;
			this.lblBtnName.Location = new System.Drawing.Point(4, 107);
			this.lblBtnName.Name = "lblBtnName";
			this.lblBtnName.Size = new System.Drawing.Size(195, 20);
			this.lblBtnName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// ObroNia
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 96F, 96F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size( 240, 240 );
			this.Controls.Add( this.pnlMainFrame );
			this.Controls.Add( this.picBtnRight );
			this.Controls.Add( this.picBtnLeft );
			this.Controls.Add( this.picBtnUp );
			this.Controls.Add( this.picBtnDown );
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point( 0, 0 );
			this.Name = "ObroNia";
			this.Text = "ObroNia";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closed += new System.EventHandler(this.ObroNia_Closed);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
			this.Load += new System.EventHandler( this.Form1_Load );
			this.pnlSignatureArea.ResumeLayout(false);
			this.pnlZoomFrame.ResumeLayout(false);
			this.pnlZoom.ResumeLayout(false);
			this.pnlOptionsFrame.ResumeLayout(false);
			this.pnlOptions.ResumeLayout(false);
			this.pnlMainFrame.ResumeLayout(false);
			this.ResumeLayout( false );

		}

		#endregion

		//------------------------------------------------------------------------------------------------------
		//                              Construction
		//------------------------------------------------------------------------------------------------------
		public ObroNia( )
		{
			InitializeComponent();
			
			//
			// Create reminders manager. This must be called before ShowReminders can be used.
			//
			m_objRemindersManager = new RemindersManager( this );
						 
			// Simple icon
			m_objIconSimple = ResManager.New;
			
			// Set button images			
			picNew.Tag		= ResManager.New;
			picSave.Tag		= ResManager.Save;
			picLoad.Tag		= ResManager.Load;

			picOptions.Tag		= ResManager.Options;
			picBtnOptions.Tag		= ResManager.config;

			picAbout.Tag		= ResManager.home1;
			picHelp.Tag			= ResManager.help1;
            picCamera.Tag = ResManager.iphoto;
            
            picExit.Tag = ResManager.power;

			picBtnUndo.Tag		= ResManager.Undo2;

			picZoomIn.Tag		= ResManager.Big;
			picZoomOut.Tag		= ResManager.Small;
			picBtnZoom.Tag		= ResManager.Zoom;
			picZoomHalf.Tag		= ResManager._50;
			picZoomDouble.Tag	= ResManager._150;
			picZoomRegular.Tag	= ResManager._100;

			//Navigation
			picBtnDown.Tag		= ResManager.Down;
			picBtnUp.Tag		= ResManager.Up;
			picBtnLeft.Tag		= ResManager.Left;
			picBtnRight.Tag		= ResManager.Right;

			picBtnMinimize.Tag		= ResManager.Minimize;
			picBtnExpandArrow.Tag	= ResManager.Expand;
			picBtnRotateScreen.Tag	= ResManager.Rotate;
			picBtnAutoExpand.Tag	= ResManager.AutoExpandCancel;
			picBtnPenWidth.Tag		= ResManager.PenWidth;
					   

			Menu = null;

			//
			// Signature window
			//
			m_wndSignature.Location = new Point(0, 0);
			m_wndSignature.Size = new Size(pnlSignatureArea.Size.Width, pnlSignatureArea.Size.Height);
			m_wndSignature.MaxWidth = 2*pnlSignatureArea.Width;
			m_wndSignature.MaxHeight = 6*pnlSignatureArea.Height;			
			pnlSignatureArea.Controls.Add(m_wndSignature);
			
			m_wndSignature.SignatureUpdate += new EventHandler(this.SignatureUpdate);

			//
			// Navigation Button
			//
			picNavigator.BringToFront();
			picNavigator.Visible = false; //Off by default
			
			//
			// Set signature up/down/left/right navigation
			//
			m_wndSignature.MouseUp += new MouseEventHandler(Signature_MouseUp);
			m_wndSignature.MouseMove += new MouseEventHandler(Signature_MouseMove);
			m_wndSignature.MouseDown += new MouseEventHandler(Signature_MouseDown);

			//
			// Pop-up panels of options
			//
			pnlOptionsFrame.Visible = false;
			pnlZoomFrame.Visible = false;

			//
			// make sure on top:
			//
			picBtnUndo.BringToFront();

			// Create and initialize Tray Icon Manager
			m_objTrayManager = new SpTrayIconManager();
			m_objTrayManager.AfterTrayIconClicked += 
				new SpTrayIconManager.AfterTrayIconClickMsgEventHandler(OnAfterTrayIconClick);

			powerManager1 = new PowerManager();
			powerManager1.PowerStateResume += new System.EventHandler(this.powerManager1_PowerStateResume);
			
			// Register for system state change notification
			m_objState = new SystemState(SystemProperty.ShellWindowActivated);
			m_objState.Changed += new ChangeEventHandler(SystemState_Changed);
			
			m_spoonHelper = new SpoonHelper( this );

			// Show startup pane
			OnAbout( true );

			// Strings
			m_lstButtonsStrings.Add("New");
			m_lstButtonsStrings.Add("Load");
			m_lstButtonsStrings.Add("Camera");
			m_lstButtonsStrings.Add("Save");
			m_lstButtonsStrings.Add("Options");
			m_lstButtonsStrings.Add("Help");
			m_lstButtonsStrings.Add("About");
			m_lstButtonsStrings.Add("Exit ObroNia");
		}

		//------------------------------------------------------------------------------------------------------
		//                              SpoonHelper related                    
		//------------------------------------------------------------------------------------------------------
		private void SystemState_Changed( object sender, ChangeEventArgs args ) 
		{
			if ( !m_bEnableSpoonHelper )
			{
				return;			
			}

			SystemState State = (SystemState)sender;
			
			if ( State.Property == SystemProperty.ShellWindowActivated )
			{
				string strNewValue = args.NewValue.ToString();
				if ( strNewValue == "1" )
				{
					m_spoonHelper.ShowHelper();
				}
				else
				{
					m_spoonHelper.Hide();
				}
			}
		}

		//------------------------------------------------------------------------------------------------------
		//                              Exit                    
		//------------------------------------------------------------------------------------------------------
		public void ExitRenreDex()
		{
			try
			{
				this.powerManager1.DisableEvents();
				this.powerManager1.Dispose();

				Close();
				Application.Exit();
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message, ResManager.IDS_PRODUCT_NAME);
			}
		}

		
		//------------------------------------------------------------------------------------------------------
		//                              Save related                    
		//------------------------------------------------------------------------------------------------------		
		void SignatureUpdate( object sender, EventArgs args )
		{
			m_bNeedSave = true;
		}

		// Asks the user whether unsaved changes should be saved first.
		public bool HandleSave()
		{
			if ( !m_bNeedSave )
			{
				return true;
			}

			DialogResult nRes = MessageBox.Show("Save changes?", 
				ResManager.IDS_PRODUCT_NAME, 
				MessageBoxButtons.YesNoCancel, 
				MessageBoxIcon.Question, 
				MessageBoxDefaultButton.Button1);
		
			if ( nRes == DialogResult.Yes ) // "Yes"
			{
				// save, and return true only when save done
				picButton_MouseDown(picSave, new MouseEventArgs(MouseButtons.None,1,1,1,1));
				return false;
			}
			else if ( nRes == DialogResult.Cancel ) // "Cancel"
			{
				return false;
			} 
			else if ( nRes == DialogResult.No ) // "No"
			{
				m_bNeedSave = false;
				return true;
			}

			return false;
		}

		//------------------------------------------------------------------------------------------------------
		//                              Misc
		//------------------------------------------------------------------------------------------------------

		private void Form1_Load(object sender, System.EventArgs e )
		{
			m_objTrayManager.AddTrayIcon();
		}

		private void Form1_KeyDown( object sender, KeyEventArgs e )
		{
			if ( m_bDisableNavigationButtons )
			{
				return;
			}

			if ( e.KeyCode == Keys.Up )
			{
				if ( GetVisiblePopupPanel() == null )
				{
					StepUp(DEFAULT_STEPS);
					Thread.Sleep(50);
					HighLightNavigation(MoveSignature.None);
				}
				else
				{
					MoveSelectionButtonIndex( false );
				}
			}
			if ( e.KeyCode == Keys.Down )
			{
				if ( GetVisiblePopupPanel() == null )
				{
					StepDown(DEFAULT_STEPS);
					Thread.Sleep(50);
					HighLightNavigation(MoveSignature.None);
				}
				else
				{
					MoveSelectionButtonIndex( true );
				}
			}
			if ( e.KeyCode == Keys.Left )
			{
				if ( GetVisiblePopupPanel() == null )
				{				
					StepLeft(DEFAULT_STEPS);
					Thread.Sleep(50);
					HighLightNavigation(MoveSignature.None);
				}
				else if ( GetVisiblePopupPanel() == pnlZoomFrame )
				{
					// Left key closes the zoom panel
					ShowPopupPanel( null );
				}
				else
				{
					MoveSelectionButtonIndex( false );
				}
			}
			if ( e.KeyCode == Keys.Right )
			{
				if ( GetVisiblePopupPanel() == null )
				{				
					StepRight(DEFAULT_STEPS);
					Thread.Sleep(50);
					HighLightNavigation(MoveSignature.None);
				}
				else if ( GetVisiblePopupPanel() == pnlZoomFrame )
				{
					// Right key closes the zoom panel
					ShowPopupPanel( null );
				}
				else
				{
					MoveSelectionButtonIndex( true );
				}
			}
			if ( e.KeyCode == Keys.Return )
			{
				HandleEnterButton();
			}

			if ( e.KeyCode == Keys.F1 )
			{
				picButton_MouseDown( picBtnUndo, new MouseEventArgs(MouseButtons.None,1,1,1,1) );
			}
			if ( e.KeyCode == Keys.F2 )
			{
				picButton_MouseDown( picBtnZoom, new MouseEventArgs(MouseButtons.None,1,1,1,1) );
			}
			

		}

		private void HandleEnterButton()
		{
			if ( m_iSelectedPicButtonIndex == -1 )
			{
				if ( GetVisiblePopupPanel() != null )
				{
					ShowPopupPanel( null );
					return;
				}
				else
				{
					// nothing selected, open options
					picButton_MouseDown( picBtnOptions, new MouseEventArgs(MouseButtons.None,1,1,1,1) );
					return;
				}
			}

			PictureBox pbBtn = m_lstPopupPics[m_iSelectedPicButtonIndex];
			picButton_MouseDown( pbBtn, new MouseEventArgs(MouseButtons.None,1,1,1,1) );
		}

		//------------------------------------------------------------------------------------------------------
		//                              Pop-up panels and buttons selection
		//------------------------------------------------------------------------------------------------------

		private void Zoom( bool bOut )
		{
			if ( bOut ) // zoom out?
			{
				m_wndSignature.ZoomOut();
			}
			else // else zoom in
			{
				m_wndSignature.ZoomIn();
			}

			if ( m_wndSignature.ZoomFactor == 1.0f )
			{
				Thread.Sleep(200);
				HighLightAllNavigation();
				Thread.Sleep(100);
				HighLightNavigation( MoveSignature.None );
			}

		}
		private void MoveSelectionButtonIndex( bool bNext )
		{		
			if ( bNext ) // Move to next button index
			{
				m_iSelectedPicButtonIndex++;
				if ( m_iSelectedPicButtonIndex >= m_lstPopupPics.Count )
				{
					m_iSelectedPicButtonIndex = -1;
				}
			}
			else  // Move to prev button index
			{
				m_iSelectedPicButtonIndex--;
				if ( m_iSelectedPicButtonIndex < -1 )
				{
					m_iSelectedPicButtonIndex = m_lstPopupPics.Count - 1;
				}
			}

			// invalidates the visible pop-up panel
			RedrawPopupPanel();
		}


		private void RedrawPopupPanel()
		{			
			Panel pnlVisiblePopup = GetVisiblePopupPanel();
			if ( pnlVisiblePopup == null )
				return;

			Panel pnlCurr = (Panel)pnlVisiblePopup.Controls[0];				

			foreach( Control c in pnlCurr.Controls )
			{
				c.Refresh();
			}

			if ( pnlVisiblePopup == pnlOptionsFrame )
			{
				lblBtnName.Text = m_iSelectedPicButtonIndex==-1?"":m_lstButtonsStrings[m_iSelectedPicButtonIndex];
			}
		}
		
		
		private void TogglePanelVisible( Panel pnlShow )
		{		
			if ( GetVisiblePopupPanel() == pnlShow )
			{			
				ShowPopupPanel( null );				
			}
			else
			{			
				ShowPopupPanel( pnlShow );
			}
		}

		private void ShowPopupPanel( Panel pnlShow )
		{
			// First turn of current panel:
			if ( m_pnlPopup != null )
			{
				m_pnlPopup.Visible = false;
				m_pnlPopup = null;
				m_lstPopupPics.Clear();
				m_iSelectedPicButtonIndex = -1;

				m_wndSignature.Locked = false;
			}

			// Show panel
			if ( pnlShow != null )
			{
				// Set to member
				m_pnlPopup = pnlShow;
				m_pnlPopup.Visible = true;
				m_wndSignature.Locked = true;

				Panel pnlCurr = pnlShow.Controls[0] as Panel;
				if ( pnlCurr == null )
				{
					MessageBox.Show("Error trying to get panel pictures", ResManager.IDS_PRODUCT_NAME);
					return;
				}

				m_lstPopupPics.Clear();

				foreach( Control c in pnlCurr.Controls )
				{
					if ( typeof(PictureBox) == c.GetType() )
					{
						m_lstPopupPics.Add( (PictureBox)c );
					}
				}
			}
		}

		private Panel GetVisiblePopupPanel()
		{
			return m_pnlPopup;
		}
		private UserControl GetVisiblePopupUserControl()
		{
			return m_pnlPopupUserControl;
		}

		//------------------------------------------------------------------------------------------------------
		//                              Up/Down/Right/Left buttons effects         
		//------------------------------------------------------------------------------------------------------

		public void HighLightNavigation( MoveSignature nMovement )
		{
			switch( nMovement )
			{
				case MoveSignature.Right:
					picBtnRight.BackColor = BACK_COLOR_CLICKED;
					picBtnRight.Invalidate();
					picBtnRight.Refresh();
					break;

				case MoveSignature.Left:
					picBtnLeft.BackColor = BACK_COLOR_CLICKED;
					picBtnLeft.Invalidate();
					picBtnLeft.Refresh();
					break;
				
				case MoveSignature.Up:
					picBtnUp.BackColor = BACK_COLOR_CLICKED;
					picBtnUp.Invalidate();
					picBtnUp.Refresh();
					break;
				
				case MoveSignature.Down:
					picBtnDown.BackColor = BACK_COLOR_CLICKED;
					picBtnDown.Invalidate();
					picBtnDown.Refresh();
					break;

				case MoveSignature.None:
					picBtnDown.BackColor = BACK_COLOR;
					picBtnUp.BackColor = BACK_COLOR;
					picBtnRight.BackColor = BACK_COLOR;
					picBtnLeft.BackColor = BACK_COLOR;
					break;
			}
		}
		private void CancelHorizontalHighlightNavigation()
		{
			timerMoveDelay.Enabled = false;
			picBtnRight.BackColor = BACK_COLOR;
			picBtnLeft.BackColor = BACK_COLOR;
		}
		private void CancelVerticalHighlightNavigation()
		{
			timerMoveDelay.Enabled = false;
			picBtnDown.BackColor = BACK_COLOR;
			picBtnUp.BackColor = BACK_COLOR;
		}
		
		public void HighLightAllNavigation()
		{
			picBtnRight.BackColor = BACK_COLOR_ZOOM1;
			picBtnLeft.BackColor = BACK_COLOR_ZOOM1;
			picBtnUp.BackColor = BACK_COLOR_ZOOM1;
			picBtnDown.BackColor = BACK_COLOR_ZOOM1;			
	 		
			picBtnRight.Invalidate();
			picBtnLeft.Invalidate();
			picBtnUp.Invalidate();
			picBtnDown.Invalidate();

			picBtnRight.Refresh();
			picBtnLeft.Refresh();
			picBtnUp.Refresh();
			picBtnDown.Refresh();
		}
		
		public void StepDown( int iSteps )
		{
			//Set Backcolor
			HighLightNavigation(MoveSignature.Down);

			Point pOld = m_wndSignature.Location;
			m_wndSignature.Location = 
				new Point( m_wndSignature.Location.X, m_wndSignature.Location.Y - STEP_SIZE*iSteps);
			int iY = m_wndSignature.Location.Y;
			int iNegY = -iY;
			int iCurBottom = m_wndSignature.Height - iNegY;
			if ( iCurBottom < pnlSignatureArea.Height &&
				!m_wndSignature.AddMoreBitmap( true, pnlSignatureArea.Height - iCurBottom ) )
			{
				m_wndSignature.Location = pOld;
			}			
		}
		public void StepUp( int iSteps )
		{
			//Set Backcolor		
			HighLightNavigation(MoveSignature.Up);
			
			int iCurY;
			Point pCurr = m_wndSignature.Location;
			if ( pCurr.Y < 0 )
			{
				iCurY = Math.Min(0, m_wndSignature.Location.Y + STEP_SIZE*iSteps);
				m_wndSignature.Location = new Point( m_wndSignature.Location.X, iCurY );
			}			
		}
		public void StepRight( int iSteps )
		{
			//Set Backcolor
			HighLightNavigation(MoveSignature.Right);

			Point pOld = m_wndSignature.Location;
			m_wndSignature.Location = new Point( m_wndSignature.Location.X - STEP_SIZE*iSteps, m_wndSignature.Location.Y);
			int iX = m_wndSignature.Location.X;
			int iNegX = -iX;
			int iCurRight = m_wndSignature.Width - iNegX;
			if ( iCurRight < pnlSignatureArea.Width && 
				!m_wndSignature.AddMoreBitmap( false, pnlSignatureArea.Width - iCurRight ) )
			{
				m_wndSignature.Location = pOld;
			}			
		}
		public void StepLeft( int iSteps )
		{			
			//Set Backcolor
			HighLightNavigation(MoveSignature.Left);

			int iCurX;
			Point pCurr = m_wndSignature.Location;
			if ( pCurr.X < 0 )
			{
				iCurX = Math.Min(0, m_wndSignature.Location.X + STEP_SIZE*iSteps);
				m_wndSignature.Location = new Point( iCurX, m_wndSignature.Location.Y);
			}
		}

		//------------------------------------------------------------------------------------------------------
		//                              NAVIGATOR buttonm
		//------------------------------------------------------------------------------------------------------
		private void picNavigator_MouseDown(object sender, MouseEventArgs e)
		{
			m_bMouseDown = true;
			m_iNavigatorY = e.Y;

			Navigate( e.Y, true );
		}

		private void picNavigator_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			m_bMouseDown = false;
			Navigate( e.Y, false );
			m_iNavigatorY = -1;
		}

		private void picNavigator_MouseMove(object sender, MouseEventArgs e)
		{
			if ( !m_bMouseDown )
				return;

			Navigate( e.Y, false );
		}

		private void Navigate( int iCurrY, bool bMouseDown )
		{
			if ( m_iNavigatorY == -1 )
			{
				m_iNavigatorY = iCurrY;
				return;
			}

			int iDiff = m_iNavigatorY - iCurrY;
			int iScaleFactor = 1;
			if ( iDiff < 5 ) // less then 5 considered close step
			{
				iScaleFactor = 1;

				// Below half of screen moving up
				if ( iCurrY > picNavigator.Height/2 && m_iNavigatorY > picNavigator.Height/2 )
				{
					if ( bMouseDown )
					{
						// Down fater if user needs
						StepDown(1);
						m_iNavigatorY = iCurrY;
						return;
					}					
				}

				// on half of screen moving down
				if ( iCurrY < picNavigator.Height/2 && m_iNavigatorY < picNavigator.Height/2 )
				{
					if ( bMouseDown )
					{
						// Up faster if user needs
						StepUp(1);
						m_iNavigatorY = iCurrY;
						return;
					}					
				}
			}

			
			int iDiffNoSign = iDiff<0?-1*iDiff:iDiff;
			iScaleFactor = iDiffNoSign/10 + 2;
			// Down movement
			if ( iDiff > 0 )
			{				
				StepDown( iScaleFactor );				
			}
			else if ( iDiff < 0 ) // up movement
			{
				StepUp( iScaleFactor );
			}

			m_iNavigatorY = iCurrY;
		}

		private void picNavigator_Paint(object sender, PaintEventArgs e)
		{
			int iX = (picNavigator.Width - m_objIconSimple.Width)/2;
			int iY = (picNavigator.Height - m_objIconSimple.Height)/2;
			e.Graphics.DrawIcon( m_objIconSimple, iX, iY );
		}

		
		//------------------------------------------------------------------------------------------------------
		//                              BUTTONS DRAWING                   
		//------------------------------------------------------------------------------------------------------

		private void DrawSelectionMark( PictureBox pic, Graphics g )
		{

			if ( m_iSelectedPicButtonIndex == -1 )
				return;

			PictureBox pbBtn = m_lstPopupPics[m_iSelectedPicButtonIndex];
			if ( pbBtn != pic )
			{
				return;
			}

			Pen pn = new Pen( Color.Gold, 1.0f );

			// Left
			g.DrawRectangle( pn, 1, 1, pbBtn.Width - 2, pbBtn.Height - 2 );

			pn.Dispose();

			return;
		}
		private void picButton_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			PictureBox pic = sender as PictureBox;

			pic.BackColor = this.BACK_COLOR_CLICKED;
			pic.Invalidate();
			pic.Refresh();

			// Sleep thread a little because cpu is too fast
			Thread.Sleep(100);

			pic.BackColor = this.BACK_COLOR;
			pic.Invalidate();
			pic.Refresh();

			if ( sender == picSave )
			{
				picSave_MouseDown(sender, e);
			}			
			if ( sender == picLoad )
			{
				picLoad_MouseDown(sender, e);
			}			
			if ( sender == picNew )
			{
				picNew_MouseDown(sender, e);
			}
			if ( sender == picOptions )
			{
				picOptions_MouseDown(sender, e);
			}
			if ( sender == picExit )
			{
				picExit_MouseDown(sender, e);
			}
			if ( sender == picCamera )
			{
				picCamera_MouseDown(sender, e);
			}
			if ( sender == picHelp )
			{
				picHelp_MouseDown(sender, e);
			}
			if ( sender == picAbout )
			{
				picAbout_MouseDown(sender, e);
			}			
			if ( sender == picBtnZoom )
			{
				picBtnZoom_MouseDown(sender, e);
			}
			if ( sender == picZoomIn )
			{
				picZoomIn_MouseDown(sender, e);
			}
			if ( sender == picZoomOut )
			{
				picZoomOut_MouseDown(sender, e);
			}
			if ( sender == picZoomDouble )
			{
				picZoomDouble_MouseDown(sender, e);
			}
			if ( sender == picZoomRegular )
			{
				picZoomRegular_MouseDown(sender, e);
			}
			if ( sender == picZoomHalf )
			{
				picZoomHalf_MouseDown(sender, e);
			}
			if ( sender == picBtnUndo )
			{
				picBtnUndo_MouseDown(sender, e);
			}
			if ( sender == picBtnOptions )
			{
				picBtnOptions_MouseDown(sender, e);
			}
			if ( sender == picBtnNoteOptions )
			{
				picBtnNoteOptions_MouseDown(sender, e);
			}
			if ( sender == picBtnPenOptions )
			{
				picBtnPenOptions_MouseDown(sender, e);
			}
			if ( sender == picBtnMinimize )
			{
				picBtnMinimize_MouseDown(sender, e);
			}
			if ( sender == picBtnExpandArrow )
			{
				picBtnExpandArrow_MouseDown(sender, e);
			}
			if ( sender == picBtnPenWidth )
			{
				picBtnPenWidth_MouseDown(sender, e);
			}
			if ( sender == picBtnRotateScreen )
			{
				picBtnRotateScreen_MouseDown(sender, e);
			}
			if ( sender == picBtnAutoExpand )
			{
				picBtnAutoExpand_MouseDown(sender, e);
			}			
		}

		
		private void picButtonFrame_Paint(object sender, PaintEventArgs e)
		{
			picButton_Paint(sender, e);

			PictureBox pic = sender as PictureBox;

			// Draw border:
			Pen pBorder = new Pen(Color.DimGray, 1.0f);

			e.Graphics.DrawRectangle( pBorder, 0, 0, pic.Width-1, pic.Height-1 );

			pBorder.Dispose();
		}
		private void picButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			PictureBox pic = sender as PictureBox;
			Icon iButton = pic.Tag as Icon;

			int iX = (pic.Width - iButton.Width)/2;
			int iY = (pic.Height - iButton.Height)/2;

			e.Graphics.DrawIcon( iButton, iX, iY);

			// Colored border is drawn inside the picture:
			DrawSelectionMark( sender as PictureBox, e.Graphics );
		}

		private void picBtnNoteOptions_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draw note background
			SolidBrush brushNoteBackground = new SolidBrush( m_wndSignature.BackColor );
			e.Graphics.FillRectangle( brushNoteBackground, 4, 4, picBtnNoteOptions.Width - 8, picBtnNoteOptions.Height - 8);
			brushNoteBackground.Dispose();
			
			// Draw border:
			Pen pBorder = new Pen(Color.DimGray, 1.0f);
			e.Graphics.DrawRectangle( pBorder, 0, 0, picBtnNoteOptions.Width-1, picBtnNoteOptions.Height-1 );
			pBorder.Dispose();
		}
		private void picBtnPenOptions_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Draw pen color
			SolidBrush brushPenColor = new SolidBrush( m_wndSignature.PenColor );
			e.Graphics.FillEllipse( brushPenColor, 5, 5, picBtnNoteOptions.Width - 10, picBtnNoteOptions.Height - 10);
			brushPenColor.Dispose();
			
			// Draw border:
			Pen pBorder = new Pen(Color.DimGray, 1.0f);
			e.Graphics.DrawRectangle( pBorder, 0, 0, picBtnNoteOptions.Width-1, picBtnNoteOptions.Height-1 );
			pBorder.Dispose();
		}

		
		//------------------------------------------------------------------------------------------------------
		//                              Options Panel actions                      
		//------------------------------------------------------------------------------------------------------
		private void picSave_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowPopupPanel( null );

			m_pnlNoteSave = new NoteSave( m_wndSignature );
			m_pnlNoteSave.SetDefaultFile( m_strCurrentNoteName );
			pnlSignatureArea.Controls.Add( m_pnlNoteSave );
			m_pnlNoteSave.BringToFront();
			m_pnlNoteSave.Size = new Size(pnlSignatureArea.Width, pnlSignatureArea.Height);
			m_pnlNoteSave.Location = new Point( 0, 0 );
			m_pnlNoteSave.SetSmartFocus();
			m_pnlNoteSave.SaveCompleted += new NoteSave.SaveCompletedDelegate(this.pnlNoteSave_SaveCompleted);

			m_bDisableNavigationButtons = true;
		}

		private void picLoad_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( !HandleSave() )
			{
				return;
			}

			ShowPopupPanel( null );

			m_pnlNotesList = new NotesList();
			m_pnlNotesList.FillList();
			pnlSignatureArea.Controls.Add( m_pnlNotesList );
			m_pnlNotesList.BringToFront();
			m_pnlNotesList.Size = new Size(pnlSignatureArea.Width, pnlSignatureArea.Height);
			m_pnlNotesList.Location = new Point( 0, 0 );
			m_pnlNotesList.SetSmartFocus();
			m_pnlNotesList.ItemClicked += new NotesList.ItemClickDelegate(this.pnlNotesList_ItemClicked);

			m_bDisableNavigationButtons = true;
		}

		private void picNew_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( !HandleSave() )
			{
				return;
			}

			// Return size of signature to original pnlSignatureArea's size
			m_wndSignature.Size = pnlSignatureArea.Size;

			m_wndSignature.Clear( true );
			m_wndSignature.ClearUndo();
			m_wndSignature.Location = new Point(0, 0);

			ShowPopupPanel( null );

			m_strCurrentNoteName = "";
		}

		private void picHelp_MouseDown(object sender, MouseEventArgs e)
		{
			System.Diagnostics.Process oInternetExplorer = new System.Diagnostics.Process();
			oInternetExplorer.StartInfo.Arguments = System.IO.Path.Combine(SettingsManager.GetAppFolder(), "ObroNia.htm");
			oInternetExplorer.StartInfo.FileName = "iexplore";
			oInternetExplorer.Start();
			return;
		}

		private void picAbout_MouseDown(object sender, MouseEventArgs e)
		{
			OnAbout(false);
		}

		private void picCamera_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if ( !HandleSave() )
				{
					return;
				}
	
				ShowPopupPanel( null );
	
				//
				// Create the camera capture dialog.
				//
				using (CameraCaptureDialog cameraCaptureDialog = new CameraCaptureDialog())
				{
					//
					// Show the camera capture dialog.
					//
					if (cameraCaptureDialog.ShowDialog() != DialogResult.OK)
					{
						return;
					}

					if ( cameraCaptureDialog.FileName == "" )
						return;

					m_wndSignature.Clear( true );
					m_wndSignature.ClearUndo();
					GC.Collect();

					LoadFromFile( cameraCaptureDialog.FileName );

					ShowResizePane();
				}
			}
			catch(Exception)
			{
				MessageBox.Show("Cannot open camera.", ResManager.IDS_PRODUCT_NAME);
			}
			
		}

		private void picOptions_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ShowPopupPanel( null );

			m_pnlOptionsPane = new OptionsPane();
			m_pnlOptionsPane.EnableHelper = m_bEnableSpoonHelper;
			m_pnlOptionsPane.MaxWidth = new SpoonSize( m_wndSignature.MaxWidth / pnlSignatureArea.Width );
			m_pnlOptionsPane.MaxHeight = new SpoonSize( m_wndSignature.MaxHeight / pnlSignatureArea.Height );
			m_pnlOptionsPane.Size = pnlSignatureArea.Size;
			ShowPopupUserControl( m_pnlOptionsPane );
			m_pnlOptionsPane.Location = new Point( 0, 0 );
			m_pnlOptionsPane.SetSmartFocus();
			m_pnlOptionsPane.DialogClosed += new OptionsPane.DialogClosedDelegate( this.pnlOptionsPane_Closed );
		}

		private void picExit_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( !HandleSave() )
			{
				return;
			}

			ExitRenreDex();
		}

		//------------------------------------------------------------------------------------------------------
		//                              Default Panel actions                     
		//------------------------------------------------------------------------------------------------------

		private void picBtnMinimize_MouseDown(object sender, MouseEventArgs e)
		{
			this.Hide();
		}

		private void picBtnExpandArrow_MouseDown(object sender, MouseEventArgs e)
		{
			ShowPopupPanel( null );

			bool bShowOptions = !picBtnNoteOptions.Visible;

			if ( bShowOptions )
			{				
				picBtnExpandArrow.Tag = ResManager.Collapse;				
				picBtnExpandArrow.Refresh();

				picBtnRotateScreen.Visible = bShowOptions;
				picBtnRotateScreen.Refresh();
				Thread.Sleep(50);

				picBtnAutoExpand.Visible = bShowOptions;
				picBtnAutoExpand.Refresh();
				Thread.Sleep(40);

				picBtnNoteOptions.Visible = bShowOptions;
				picBtnNoteOptions.Refresh();
				Thread.Sleep(30);

				picBtnPenOptions.Visible = bShowOptions;
				picBtnPenOptions.Refresh();
				Thread.Sleep(20);

				picBtnPenWidth.Visible = bShowOptions;
				picBtnPenWidth.Refresh();
			}
			else
			{
				picBtnPenWidth.Visible = bShowOptions;
				picBtnPenOptions.Visible = bShowOptions;
				picBtnNoteOptions.Visible = bShowOptions;
				picBtnAutoExpand.Visible = bShowOptions;
				picBtnRotateScreen.Visible = bShowOptions;

				picBtnExpandArrow.Tag = ResManager.Expand;				
				picBtnExpandArrow.Refresh();
			}
		}

		private void picBtnAutoExpand_MouseDown(object sender, MouseEventArgs e)
		{
			if ( m_bEnableAutoExpand )
			{
				m_bEnableAutoExpand = false;
				picBtnAutoExpand.Tag = ResManager.AutoExpandCancel;							
				picBtnAutoExpand.Refresh();
			}
			else
			{
				m_bEnableAutoExpand = true;
				picBtnAutoExpand.Tag = ResManager.AutoExpand;				
				picBtnAutoExpand.Refresh();
			}

			ShowPopupPanel( null );

			m_pnlAutoExpand = new AutoExpandPane( m_bEnableAutoExpand );
			this.pnlSignatureArea.Controls.Add( m_pnlAutoExpand );
			m_pnlAutoExpand.BringToFront();
			m_pnlAutoExpand.Location = new Point( (this.pnlSignatureArea.Width 
				- m_pnlAutoExpand.Width)/2, (this.pnlSignatureArea.Height - m_pnlAutoExpand.Height)/2 );
			m_pnlAutoExpand.SetTimer( true );

			m_pnlPopupUserControl = m_pnlAutoExpand;
			m_bDisableNavigationButtons = true;

			// don't allow to scroll when in auto-expand mode:
			this.m_wndSignature.Locked = true;
			
			m_pnlAutoExpand.DialogClosed += new AutoExpandPane.DialogClosedDelegate(this.pnlAutoExpand_Closed);			
		}

		private void picBtnRotateScreen_MouseDown(object sender, MouseEventArgs e)
		{
			if ( SystemSettings.ScreenOrientation == ScreenOrientation.Angle0 )
			{
				SystemSettings.ScreenOrientation = ScreenOrientation.Angle90;
			}
			else if ( SystemSettings.ScreenOrientation == ScreenOrientation.Angle90 )
			{
				SystemSettings.ScreenOrientation = ScreenOrientation.Angle0;
			}
			
			this.WindowState = FormWindowState.Maximized;
		}

		private void picBtnNoteOptions_MouseDown(object sender, MouseEventArgs e)
		{
			ShowPopupPanel( null );

			m_pnlColorsPane = new ColorsPane( false );			
			ShowPopupUserControl( m_pnlColorsPane );
			m_pnlColorsPane.DialogClosed += new ColorsPane.DialogClosedDelegate(this.pnlColorsPane_Closed);
		}

		private void picBtnPenOptions_MouseDown(object sender, MouseEventArgs e)
		{
			ShowPopupPanel( null );

			m_pnlColorsPane = new ColorsPane( true );
			ShowPopupUserControl( m_pnlColorsPane );
			m_pnlColorsPane.DialogClosed += new ColorsPane.DialogClosedDelegate(this.pnlColorsPane_Closed);
		}

		private void picBtnPenWidth_MouseDown(object sender, MouseEventArgs e)
		{
			ShowPopupPanel( null );

			m_pnlPenWidthPane = new PenWidthPane( m_wndSignature.LineWidth );
			ShowPopupUserControl( m_pnlPenWidthPane );
			m_pnlPenWidthPane.DialogClosed += new PenWidthPane.DialogClosedDelegate(this.pnlPenWidthPane_Closed);
		}

		private void OnAbout( bool bStartup )
		{
			ShowPopupPanel( null );

			m_pnlStartupPane = new StartupPane();			
			m_pnlStartupPane.TapBeginVisible = bStartup;
			m_pnlStartupPane.Size = pnlSignatureArea.Size;
			ShowPopupUserControl( m_pnlStartupPane );
			m_pnlStartupPane.Location = new Point( 0, 0 );
			m_pnlStartupPane.DialogClosed += new StartupPane.DialogClosedDelegate(this.pnlStartupPane_Closed);
		}

		private void ShowPopupUserControl( UserControl u )
		{
			if ( u == null )
			{
				if ( m_pnlPopupUserControl != null )
				{
					pnlSignatureArea.Controls.Remove( m_pnlPopupUserControl );

					if ( m_pnlPopupUserControl == m_pnlAutoExpand )
					{
						m_pnlAutoExpand.SetTimer( false );
					}
				}
				m_pnlPopupUserControl = null;
				m_bDisableNavigationButtons = false;
				m_wndSignature.Locked = false;
				this.Focus();
			}
			else
			{
				pnlSignatureArea.Controls.Add( u );
				u.BringToFront();
				u.Location = new Point( this.pnlSignatureArea.Right - u.Width - 3, 3 );
				m_pnlPopupUserControl = u;
				this.m_bDisableNavigationButtons = true;
				m_wndSignature.Locked = true;
			}
		}

		
		//------------------------------------------------------------------------------------------------------
		//                              Zoom in/out                      
		//------------------------------------------------------------------------------------------------------
		
		private void picBtnZoom_MouseDown(object sender, MouseEventArgs e)
		{			
			TogglePanelVisible( pnlZoomFrame );			
		}

		private void picZoomIn_MouseDown(object sender, MouseEventArgs e)
		{			
			Zoom( false );
		}
		private void picZoomOut_MouseDown(object sender, MouseEventArgs e)
		{
			Zoom( true );
		}
		private void picZoomDouble_MouseDown(object sender, MouseEventArgs e) // 150%
		{
			Zoom( 1.5f );
		}
		private void picZoomRegular_MouseDown(object sender, MouseEventArgs e) // 100%
		{
			Zoom( 1.0f );
		}
		private void picZoomHalf_MouseDown(object sender, MouseEventArgs e) // 50%
		{
			Zoom( .5f );
		}

		private void Zoom( float fZoom )
		{
			m_wndSignature.ZoomFactor = fZoom;
			
			if ( m_wndSignature.ZoomFactor == 1.0f )
			{				
				Thread.Sleep(200);
				HighLightAllNavigation();
				Thread.Sleep(100);
				HighLightNavigation( MoveSignature.None );
			}
			// return to 0,0:
			if ( m_wndSignature.ZoomFactor < 1.0f )
			{
				m_wndSignature.Location = new Point(0, 0);
			}
		}


		//------------------------------------------------------------------------------------------------------
		//                              Notes List
		//------------------------------------------------------------------------------------------------------

		private void pnlNotesList_ItemClicked(DialogResult nResult)
		{
			bool bImageFileSelected = false;
			if( nResult == DialogResult.OK )
			{
				LoadFromFile( m_pnlNotesList.SelectedFile );
				bImageFileSelected = m_pnlNotesList.ImageFileSelected;
			}

			// Remove control from the controls collection
			pnlSignatureArea.Controls.Remove( m_pnlNotesList );
			m_pnlNotesList.Dispose();
			
			m_bDisableNavigationButtons = false;
			this.Focus();

			if ( bImageFileSelected )
			{
				ShowResizePane();
			}
		}

		public void LoadFromFile( string strFilePath )
		{
			m_wndSignature.LoadFromFile( strFilePath, 1.0f );
			m_wndSignature.Location = new Point(0, 0); // reset scroll
			m_strCurrentNoteName = strFilePath;
		}
		public void ShowResizePane()
		{
			this.m_objResizePane = new ResizePane( m_strCurrentNoteName, m_wndSignature );
			
			ShowPopupUserControl( m_objResizePane );			
			m_objResizePane.Location = new Point( 0, 0 );
			m_objResizePane.SetSmartFocus();
			
			m_objResizePane.SizeSetCompleted += new ResizePane.SizeSetCompletedDelegate(this.m_objResizePane_SizeSetCompleted);										
		}

		
		public void m_objResizePane_SizeSetCompleted()
		{
			ShowPopupUserControl( null );
			m_wndSignature.Focus();

			// Copy new size image to UNDO!
			this.m_wndSignature.CopyFromBmpToUndoBmp();

			this.Show();
			this.Focus();
		}

		
		public void LoadImage( string strImage )
		{
			m_wndSignature.LoadFromFile( strImage, 1.0f );
			m_wndSignature.Location = new Point(0, 0); // reset scroll
			m_strCurrentNoteName = strImage;
			this.Focus();
		}
		
		//------------------------------------------------------------------------------------------------------
		//                              Save Note
		//------------------------------------------------------------------------------------------------------

		private void pnlNoteSave_SaveCompleted(string strItem)
		{
			if( strItem == NoteSave.Cancel_String )
			{				
			}
			else
			{
				if( strItem == NoteSave.Browse_String )
				{							
					SaveFileDialog dlgSave = new SaveFileDialog();
					dlgSave.Filter = "PNG (*.PNG) | *.PNG|JPG (*.JPG) | *.JPG";
					dlgSave.FileName = m_strCurrentNoteName;
					if ( dlgSave.ShowDialog() == DialogResult.OK )
					{
						string strFile = dlgSave.FileName;
						m_wndSignature.SaveToFile( strFile );
						m_strCurrentNoteName = strFile;
					}
					else return;
				}
				else
				{
					m_wndSignature.SaveToFile( m_pnlNoteSave.FileName );
					m_strCurrentNoteName = m_pnlNoteSave.FileName;

					if( strItem == NoteSave.Send_String )
					{					
						OutlookSession objOSession = new OutlookSession();
						EmailMessage objMessage = new EmailMessage();
						Attachment objAttach = new Attachment(m_pnlNoteSave.FileName);
						objMessage.Attachments.Add(objAttach);
						
						// fill the subject
						objMessage.Subject = "A special SpooNote just for you";
						objMessage.BodyText = "This note was sent to you by the SpooNote.\nTo download SpooNote for free visit inkpad.example.\nwww.inkpad.example";

						// show email form
						MessagingApplication.DisplayComposeForm(objMessage);	
						objOSession.Dispose();
					}

					if( strItem == NoteSave.Pin_Reminder_String )
					{
						this.m_objRemindersManager.AddReminderNote( this.m_strCurrentNoteName );
					}
				}
			}

			// Remove control from the controls collection
			pnlSignatureArea.Controls.Remove( m_pnlNoteSave );			
			m_pnlNoteSave.Dispose();

			m_pnlNoteSave = null;

			m_bDisableNavigationButtons = false;
			this.Focus();
			this.Activate();
			if( strItem != NoteSave.Cancel_String )
				m_bNeedSave = false;
		}

		//------------------------------------------------------------------------------------------------------
		//                              Options Pane
		//------------------------------------------------------------------------------------------------------
		private void pnlOptionsPane_Closed( DialogResult nResult )
		{			
			if ( nResult == DialogResult.OK )
			{				
				// First override:			
				m_bEnableSpoonHelper = m_pnlOptionsPane.EnableHelper;
				m_wndSignature.MaxWidth = m_pnlOptionsPane.MaxWidth.SizeValue * pnlSignatureArea.Width;
				m_wndSignature.MaxHeight = m_pnlOptionsPane.MaxHeight.SizeValue * pnlSignatureArea.Height;
			}
			else if( nResult == DialogResult.Abort )
			{
				ExitRenreDex();
				return;
			}

			ShowPopupUserControl( null );

		}

		//------------------------------------------------------------------------------------------------------
		//                              Colors pane
		//------------------------------------------------------------------------------------------------------
		private void pnlColorsPane_Closed( DialogResult nResult )
		{
			ShowPopupUserControl( null );

			if ( nResult != DialogResult.OK )
				return;

			if ( m_pnlColorsPane.PenColorToConfigure )
			{
				m_wndSignature.PenColor = m_pnlColorsPane.SelectedColor;
			}
			else
			{
				m_wndSignature.BackColor = m_pnlColorsPane.SelectedColor;
			}

			// Refresh icon colors
			m_wndSignature.Refresh();
			this.picBtnNoteOptions.Refresh();
			this.picBtnPenOptions.Refresh();
		}

		//------------------------------------------------------------------------------------------------------
		//                              Auto expand pane
		//------------------------------------------------------------------------------------------------------
		private void pnlAutoExpand_Closed()
		{
			ShowPopupUserControl( null );
		}


		//------------------------------------------------------------------------------------------------------
		//                              Pen Width pane
		//------------------------------------------------------------------------------------------------------
		private void pnlPenWidthPane_Closed( DialogResult nResult )
		{			
			if ( nResult == DialogResult.OK )
			{
				m_wndSignature.LineWidth = m_pnlPenWidthPane.PenWidthEx;				
			}

			ShowPopupUserControl( null );
		}
		
		//------------------------------------------------------------------------------------------------------
		//                              Startup pane
		//------------------------------------------------------------------------------------------------------
		private void pnlStartupPane_Closed()
		{			
			ShowPopupUserControl( null );
		}

		//------------------------------------------------------------------------------------------------------
		//                              Up/Down/Right/Left buttons actions                    
		//------------------------------------------------------------------------------------------------------				
		private void picBtnRight_MouseDown(object sender, MouseEventArgs e)
		{
			StepRight( DEFAULT_STEPS );
		}

		private void picBtnUp_MouseDown(object sender, MouseEventArgs e)
		{
			StepUp( DEFAULT_STEPS );
		}

		private void picBtnDown_MouseDown(object sender, MouseEventArgs e)
		{
			StepDown( DEFAULT_STEPS );
		}

		private void picBtnLeft_MouseDown(object sender, MouseEventArgs e)
		{
			StepLeft( DEFAULT_STEPS );
		}


		
		//------------------------------------------------------------------------------------------------------
		//                              AUTO EXPAND
		//------------------------------------------------------------------------------------------------------

		private void Signature_MouseDown(object sender, MouseEventArgs e)
		{
			timerMoveDelay.Enabled = false;
		}

		private void Signature_MouseMove(object sender, MouseEventArgs e)
		{
			// The pen moves only while it is down; a move with no button, as Mono sends after
			// the release, would cancel the move queued by Signature_MouseUp
			if ( !m_bEnableAutoExpand || e.Button == MouseButtons.None ) 
				return;

			Point pScreen = m_wndSignature.PointToScreen( new Point(e.X, e.Y) );

			// Set flags for Move requested, no time or action
			if ( pScreen.X > pnlSignatureArea.Left + pnlSignatureArea.Width - 20 )
			{
				m_nHorizontalMoveRequired = MoveSignature.Right;
				m_datLastHorizontalMoveRequired = System.DateTime.Now;

				HighLightNavigation(MoveSignature.Right);
			}
			else if ( pScreen.X < pnlSignatureArea.Left + 20 )
			{
				m_nHorizontalMoveRequired = MoveSignature.Left;
				m_datLastHorizontalMoveRequired = System.DateTime.Now;

				HighLightNavigation(MoveSignature.Left);
			}
			
			if ( pScreen.Y > pnlSignatureArea.Top + pnlSignatureArea.Height - 20 )
			{
				m_nVerticalMoveRequired = MoveSignature.Down;
				m_datLastVerticalMoveRequired = System.DateTime.Now;

				HighLightNavigation(MoveSignature.Down);
			}
			else if ( pScreen.Y < pnlSignatureArea.Top + 20 )
			{
				m_nVerticalMoveRequired = MoveSignature.Up;
				m_datLastVerticalMoveRequired = System.DateTime.Now;

				HighLightNavigation(MoveSignature.Up);
			}

			// Another chance is to cancel the move operation by moving the 
			// pen to the other way
			System.DateTime datNow = System.DateTime.Now;
			if ( (datNow - m_datLastHorizontalMoveRequired).TotalMilliseconds > 1000 )
			{
				m_nHorizontalMoveRequired = MoveSignature.None;
				m_nHorizontalMoveQueue = MoveSignature.None;

				// reset background color too!
				CancelHorizontalHighlightNavigation();
			}
			
			if ( (datNow - m_datLastVerticalMoveRequired).TotalMilliseconds > 1000 )
			{
				m_nVerticalMoveRequired = MoveSignature.None;
				m_nVerticalMoveQueue = MoveSignature.None;

				CancelVerticalHighlightNavigation();
			}
		}

		private void Signature_MouseUp(object sender, MouseEventArgs e)
		{
			if( GetVisiblePopupPanel() != null )
			{
				ShowPopupPanel( null );
				return;
			}
			if( this.m_pnlPopupUserControl != this.m_objResizePane )
			{
				ShowPopupUserControl( null );
			}

			if ( !m_bEnableAutoExpand )
				return;

			Point pScreen = m_wndSignature.PointToScreen( new Point(e.X, e.Y) );

			timerMoveDelay.Enabled = false;
			timerMoveDelay.Enabled = true;			

			// Check if need to move or just queue move operation
			if ( m_nHorizontalMoveRequired == MoveSignature.None &&
				 m_nVerticalMoveRequired == MoveSignature.None )
			{
				// No move is going on right now, queue move request:
				if ( pScreen.X > pnlSignatureArea.Left + pnlSignatureArea.Width - 20 )
				{
					m_nHorizontalMoveQueue = MoveSignature.Right;
					
					// Delay movement some:
					timerMoveDelay.Enabled = false;
					timerMoveDelay.Enabled = true;
				}
				else if ( pScreen.X < pnlSignatureArea.Left + 20 )
				{
					m_nHorizontalMoveQueue = MoveSignature.Left;
					
					// Delay movement some:
					timerMoveDelay.Enabled = false;
					timerMoveDelay.Enabled = true;
				}
			
				if ( pScreen.Y > pnlSignatureArea.Top + pnlSignatureArea.Height - 20 )
				{
					m_nVerticalMoveQueue = MoveSignature.Down;
				
					// Delay movement some:
					timerMoveDelay.Enabled = false;
					timerMoveDelay.Enabled = true;
				}
				else if ( pScreen.Y < pnlSignatureArea.Top + 20 )
				{
					m_nVerticalMoveQueue = MoveSignature.Up;

					// Delay movement some:
					timerMoveDelay.Enabled = false;
					timerMoveDelay.Enabled = true;
				}
			}
			else // move going on, apply movement now
			{

				if ( m_nHorizontalMoveRequired == MoveSignature.Right )
				{
					m_nHorizontalMoveQueue = MoveSignature.Right;
					
					// Delay movement some:
					timerMoveDelay.Enabled = false;
					timerMoveDelay.Enabled = true;
				}
				else if ( m_nHorizontalMoveRequired == MoveSignature.Left )
				{
					m_nHorizontalMoveQueue = MoveSignature.Left;
					
					// Delay movement some:
					timerMoveDelay.Enabled = false;
					timerMoveDelay.Enabled = true;
				}
				
				if ( m_nVerticalMoveRequired == MoveSignature.Down )
				{
					m_nVerticalMoveQueue = MoveSignature.Down;
				
					// Delay movement some:
					timerMoveDelay.Enabled = false;
					timerMoveDelay.Enabled = true;
				}
				else if ( m_nVerticalMoveRequired == MoveSignature.Up )
				{
					m_nVerticalMoveQueue = MoveSignature.Up;

					// Delay movement some:
					timerMoveDelay.Enabled = false;
					timerMoveDelay.Enabled = true;
				}
			}

			// Cancel flags
			m_nHorizontalMoveRequired = MoveSignature.None;
			m_nVerticalMoveRequired = MoveSignature.None;
		}

		private void timerMoveDelay_Tick(object sender, EventArgs e)
		{
			if ( m_bMouseDown )
				return;

			// Right?
			if ( m_nHorizontalMoveQueue == MoveSignature.Right )
			{
				StepRight( DEFAULT_STEPS*2 );
				m_nHorizontalMoveQueue = MoveSignature.None;
			}
			else if ( m_nHorizontalMoveQueue == MoveSignature.Left )
			{
				StepLeft( DEFAULT_STEPS*2 );
				m_nHorizontalMoveQueue = MoveSignature.None;
			}
			
			if ( m_nVerticalMoveQueue == MoveSignature.Down )
			{
				StepDown( DEFAULT_STEPS*2 );
				m_nVerticalMoveQueue = MoveSignature.None;
			}
			else if ( m_nVerticalMoveQueue == MoveSignature.Up )
			{
				StepUp( DEFAULT_STEPS*2 );
				m_nVerticalMoveQueue = MoveSignature.None;
			}

			timerMoveDelay.Enabled = false;

			// Reset colors
			HighLightNavigation(MoveSignature.None);
		}

		private void Form1_Closing(object sender, CancelEventArgs e)
		{
			// Avoid memory leaks:
			m_wndSignature.CleanUp();
		}

		private void picBtnUndo_MouseDown(object sender, MouseEventArgs e)
		{		
			m_wndSignature.Undo();
		}

		private void picBtnOptions_MouseDown(object sender, MouseEventArgs e)
		{
			TogglePanelVisible( pnlOptionsFrame );
		}


		private void picBtnLeft_MouseUp(object sender, MouseEventArgs e)
		{
			if( e.X > picBtnLeft.Left + picBtnLeft.Width + 15 )
			{
				// move signature to the left edge
				m_wndSignature.Location = new Point( 0, m_wndSignature.Location.Y );
				// blink arrow
				BlinkNavigation(MoveSignature.Left);
			}

			HighLightNavigation(MoveSignature.None);
		}
		private void picBtnRight_MouseUp(object sender, MouseEventArgs e)
		{			
			if( e.X < -20 )
			{
				// move signature to the right edge
				m_wndSignature.Location = new Point( -(m_wndSignature.Width - this.pnlSignatureArea.Width), m_wndSignature.Location.Y );
				// blink arrow
				BlinkNavigation(MoveSignature.Right);
			}

			HighLightNavigation(MoveSignature.None);
		}
		private void picBtnUp_MouseUp(object sender, MouseEventArgs e)
		{
			if( e.Y > picBtnUp.Top + picBtnUp.Height + 15 )
			{
				// move signature to the top
				m_wndSignature.Location = new Point( m_wndSignature.Location.X, 0 );
				
				// blink arrow
				BlinkNavigation(MoveSignature.Up);
			}

			HighLightNavigation(MoveSignature.None);
		}
		private void picBtnDown_MouseUp(object sender, MouseEventArgs e)
		{
			if( e.Y < - 15 )
			{
				// move signature to the bottom
				m_wndSignature.Location = new Point( m_wndSignature.Location.X, -(m_wndSignature.Height - this.pnlSignatureArea.Height) );
				
				// blink arrow
				BlinkNavigation(MoveSignature.Down);
			}

			HighLightNavigation(MoveSignature.None);
		}

		private void BlinkNavigation( MoveSignature nMove )
		{
			// Highlight and clear current movement
			this.Refresh();
			System.Threading.Thread.Sleep(80);
			HighLightNavigation( MoveSignature.None );
			this.Refresh();
			System.Threading.Thread.Sleep(80);
			HighLightNavigation( nMove );
			this.Refresh();
			System.Threading.Thread.Sleep(80);
			HighLightNavigation( MoveSignature.None );
			this.Refresh();
			System.Threading.Thread.Sleep(80);
			HighLightNavigation( nMove );
			this.Refresh();
			System.Threading.Thread.Sleep(80);
			HighLightNavigation( MoveSignature.None );
			this.Refresh();
			System.Threading.Thread.Sleep(80);
			HighLightNavigation( nMove );
			this.Refresh();
			System.Threading.Thread.Sleep(200);
		}

		private void ObroNia_Closed(object sender, EventArgs e)
		{
			m_objTrayManager.RemoveTrayIcon();
		}

		private void powerManager1_PowerStateResume(object sender, System.EventArgs e)
		{
			m_bShowReminders = true;
		}


		//------------------------------------------------------------------------------------------------------
		//                              Tray Icon actions                      
		//------------------------------------------------------------------------------------------------------
		void OnAfterTrayIconClick()
		{
			this.Show();
		}
		
		private void timer1_Tick(object sender, EventArgs e)
		{
			if( this.m_bShowReminders )
			{
				this.m_objRemindersManager.ShowReminders();
				this.m_bShowReminders = false;
			}
		}
	}
}
