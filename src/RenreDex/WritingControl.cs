/*
 * A Windows Forms control for freehand drawing with the mouse on an off-screen bitmap, shown at a
 * zoom factor with a textured margin. Mouse down, move and up collect points in bitmap coordinates
 * and draw each segment straight onto the bitmap. Each finished stroke is then stored twice: as a
 * point array in Lines, which SignatureBits reads, and as a stroke record with its pen colour and
 * width for undo. Undo rebuilds the bitmap in layers: the background colour, then an optional base
 * bitmap (a loaded file or a snapshot), then every remaining stroke. The bitmap can be grown,
 * loaded from a file and saved as PNG, and many steps force garbage collection around large bitmap
 * allocations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging; 
using System.Text;
using System.Reflection;

namespace RenreDex
{
  public class WritingControl : Control
  {
     #region Memory Stuff
     /// <summary>
     /// Sequential layout so the struct can be passed by reference to the native GlobalMemoryStatus
     /// call; every field is a 32-bit unsigned value.
     /// </summary>
     [StructLayout(LayoutKind.Sequential)]
     public struct MEMORYSTATUS 
     {
        public uint dwLength;        // sizeof(MEMORYSTATUS)
        public uint dwMemoryLoad;    // percent of memory load
        public uint dwTotalPhys;     // bytes of physical memory
        public uint dwAvailPhys;     // free physical memory bytes
        public uint dwTotalPageFile; // bytes of paging file
        public uint dwAvailPageFile; // free bytes of paging file
        public uint dwTotalVirtual;  // user bytes of address space
        public uint dwAvailVirtual;  // free user bytes
     }

     [DllImport("CoreDll.dll")]  
     public static extern void GlobalMemoryStatus(ref MEMORYSTATUS lpBuffer);
     [DllImport("CoreDll.dll")]  
     public static extern int GetSystemMemoryDivision(ref   uint lpdwStorePages,  ref uint lpdwRamPages, ref uint lpdwPageSize );
     #endregion

     #region Events
     /// <summary>
     /// Raised from OnMouseUp once per completed stroke, after the stroke is added to Lines.
     /// </summary>
     public event EventHandler SignatureUpdate;
     #endregion

     #region Properties

     public int MaxWidth
     {
        get { return m_iMaxWidth; }
        set { m_iMaxWidth = value; }
     }

     public int MaxHeight
     {
        get { return m_iMaxHeight; }
        set { m_iMaxHeight = value; }
     }

     public System.Drawing.Bitmap Bitmap
     {
        get { return _bmp; }
     }

     public bool Locked
     {
        get { return m_bLocked; }
        set { m_bLocked = value; }
     }

     public bool OptimizeStrokes
     {
        get { return m_bOptimizeStrokes; }
        set { m_bOptimizeStrokes = value; }
     }

    public int LineWidth
    {
        // Pen width is a float, so reading it truncates; a width of 3.7 reads back as 3.
        get { return (int)_pen.Width; }
        // Only strokes drawn after this take the new width; stroke records keep the width they
        // were drawn with.
        set { _pen.Width = value; }
    }

    public Color PenColor
    {
        get { return _pen.Color; }
        set { _pen.Color = value; }
    }

    /// <summary>
    /// Backed by the fill brush, not by the base Control colour, so the value is used whenever the
    /// bitmap is repainted.
    /// </summary>
    public override Color BackColor
    {
        get { return _brush.Color; }
        set
        {
           _brush.Color = value;
           Undo(0); //No undo step just paint the background color according to the desired color
        }
    }

    public ArrayList Lines
    {
        get { return _lines; }
    }

    public float ZoomFactor
    {
        get { return this.m_fltZoomFactor; }
        set
        {
           // Out-of-range values are ignored without error, so the zoom stays at its previous
           // value.
           if ((value < 0.2f) || (value > 3.0f))
              return;

           // Snaps drift back to exactly 1.0: a zoom-in step from 0.9 gives 0.9 × 10/9, and any
           // value in (0.95, 1.08) becomes 1.0.
           if ((value < 1.08f) && (value > 0.95f))
              value = 1.0f;

           GC.Collect();
           GC.WaitForPendingFinalizers();

           this.m_fltZoomFactor = value;
           // Sets the control size to the bitmap size, which does not depend on zoom; the zoom
           // only changes how OnPaint maps the bitmap.
           ModifySize();
           Invalidate();

           GC.Collect();
        }
    }

    public byte[] SignatureBits
    {
        get
        {
            // Built from the current control size and the per-stroke point arrays in _lines, not
            // from the bitmap pixels.
            return SignatureData.GetBytes(Width, Height, _lines);
        }
    }
    #endregion

    #region Fields
    private Bitmap _bmp;
    /// <summary>
    /// Base image that Undo draws under the replayed strokes; set by LoadFromFile or
    /// CopyFromBmpToUndoBmp and dropped by ClearUndo.
    /// </summary>
    private Bitmap _bmpUndo;
    private Graphics _graphics;
    /// <summary>
    /// True between mouse down and mouse up while a stroke's points are being collected.
    /// </summary>
    private bool _collectPoints;
    private bool m_bLocked;
    private bool m_bOptimizeStrokes;
    /// <summary>
    /// Holds the most recent bitmap created by Copy or loaded by LoadFromFile, which can also be
    /// the current drawing surface.
    /// </summary>
    private Bitmap m_bmpTemp;

    private Pen _pen = new Pen(Color.White, 3f);
    private SolidBrush _brush = new SolidBrush(Color.Black);

    private System.Drawing.TextureBrush _brTxt = new System.Drawing.TextureBrush(ResManager.Background);

    /// <summary>
    /// One Point[] per finished stroke, in drawing order; emptied by every Clear.
    /// </summary>
    private ArrayList _lines = new ArrayList();
    private ArrayList _points = new ArrayList();
    private Point _lastPoint = new Point(0, 0);

    /// <summary>
    /// Undo history: each entry keeps a stroke's points with the pen colour and width it used, so
    /// Undo can redraw it the same way.
    /// </summary>
    private List<SpoonStroke> m_lstStrokes = new List<SpoonStroke>();
    private float m_fltZoomFactor = 1.0f;

    /// <summary>
    /// Default image attributes, passed only because the DrawImage overloads used here take an
    /// attributes argument.
    /// </summary>
    private System.Drawing.Imaging.ImageAttributes ia = new System.Drawing.Imaging.ImageAttributes();

    private SpoonColor m_objSpoonColorPen = new SpoonColor(System.Drawing.Color.White, "White");
    private SpoonColor m_objSpoonColorBrush = new SpoonColor(System.Drawing.Color.Black, "Black");
    #endregion
   
    #region Fields
    private int m_iMaxWidth = 2;
    private int m_iMaxHeight = 4;
    #endregion

    #region Constructor, Init, CleanUp

    public WritingControl()
    {
    }

    public void CleanUp()
    {
       // Any exception ends the disposal sequence silently; for example, a null _bmp stops it
       // before _graphics is disposed.
       try
       {
          _pen.Dispose();
          _brTxt.Dispose();
          _brush.Dispose();
          _bmp.Dispose();
          _graphics.Dispose();
       }
       catch(Exception) {};
    }

    public void ZoomOut()
    {  
       // Multiplying by 0.9 is the inverse of ZoomIn's 10/9 step, so 1.0 → 0.9 → 1.0. From 0.2 the
       // result 0.18 is rejected and the zoom stays at 0.2.
       this.ZoomFactor -= 0.1f * this.ZoomFactor; 
    }

    public void ZoomIn()
    {  
       // From 2.9 the result is about 3.22, which the setter rejects, so the zoom stays at 2.9.
       this.ZoomFactor *= 1.0f + (1.0f / 9.0f); 
    }

    public int ConvertUsingZoomLevel(int iNumber)
    {
       return iNumber;
    }

    public bool IsSizeTooBig()
    {
       // Counts pixels, not bytes: 1600 × 1300 = 2,080,000 exceeds the limit and shows the
       // message.
       int iSize = _bmp.Width * _bmp.Height;

       if (iSize > 2000000)
       {
          MessageBox.Show("File size too big.", ResManager.IDS_PRODUCT_NAME);
          return true;
       }

       return false;
    }



    #endregion

    #region Event Handling
    protected override void OnPaint(PaintEventArgs e)
    {
        // The bitmap is created lazily on the first paint, using the control's size at that
        // moment.
        CreateGdiObjects();

        int iX2 = (int)(_bmp.Width * this.m_fltZoomFactor);
        int iY2 = (int)(_bmp.Height * this.m_fltZoomFactor);

        // The destination is the bitmap's own size and the source is the bitmap size divided by
        // zoom. At zoom 2, the top-left half-width, half-height region is stretched to fill it,
        // which magnifies the image 2×.
        e.Graphics.DrawImage(_bmp, new Rectangle(0, 0, _bmp.Width, _bmp.Height),
           0, 0, (int)(_bmp.Width / this.m_fltZoomFactor), (int)(_bmp.Height / this.m_fltZoomFactor), GraphicsUnit.Pixel, ia);

        // The textured brush covers everything right of width × zoom and below height × zoom. For
        // a 200×100 bitmap at zoom 0.5, that is x ≥ 100 and y ≥ 50.
        e.Graphics.FillRectangle(_brTxt, iX2, 0, this.Width, this.Height);
        e.Graphics.FillRectangle(_brTxt, 0, iY2, this.Width, this.Height);

    }

    /// <summary>
    /// Left empty so no default erase runs before OnPaint, which paints the bitmap and the texture
    /// margins itself.
    /// </summary>
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }


    public void Undo()
    {
       //Full undo one step at a time
       this.Undo(1);
    }

    /// <summary>
    /// A step of 0 removes no stroke and only redraws everything, for example after a background
    /// colour change. A step above 0 removes the newest stroke. The current pen is saved here
    /// because the replay loop changes it.
    /// </summary>
    private void Undo(int iStep)
    {
       System.Drawing.Color colorPen = this._pen.Color;
       float fltPenthickness = this._pen.Width;

       int iStrokeListEntries = this.m_lstStrokes.Count;
       
       //Exit if Nothing for undo
       if ((iStrokeListEntries == 0) && (iStep > 0))
          return;

       // Clear(false) empties Lines and rebuilds the bitmap at control size in the brush colour,
       // but keeps the stroke list and the zoom.
       Clear(false); //Clear Visually (Keep backup)
       if (this._bmpUndo != null)
       {
          this._graphics.DrawImage(this._bmpUndo, 0, 0); //Blast off the bitmap
       }

       if(iStep > 0) 
          this.m_lstStrokes.RemoveAt(iStrokeListEntries-1);


       foreach (SpoonStroke objStroke in this.m_lstStrokes)
       {
          // Each stroke is replayed as connected segments from its first point; a single-point
          // stroke draws nothing.
          Point drawPointRef = (Point)objStroke.m_lstPoints[0];

          for (int i = 1; i < objStroke.m_lstPoints.Count; i++)
          {
             Point pointRef = (Point)objStroke.m_lstPoints[i];
             this._pen.Width = objStroke.m_iPenWidth;
             this._pen.Color = objStroke.m_colorPen;
             this._graphics.DrawLine(this._pen, drawPointRef.X, drawPointRef.Y, 
               pointRef.X, pointRef.Y);
             drawPointRef = pointRef;
          }
       }
       
       // Restores the user's pen, which the replay loop overwrote with each stroke's stored
       // settings.
       this._pen.Color = colorPen;
       this._pen.Width = fltPenthickness;
    }

    public void AddBackupArrayPointsEx(ArrayList lstPoints)
    {
       // Captures the pen colour and width as they are now, so the record matches how the stroke
       // was drawn.
       SpoonStroke objStroke = new SpoonStroke(lstPoints, this._pen.Color, this._pen.Width);
       this.m_lstStrokes.Add(objStroke);
       
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        if (m_bLocked) return;

        // Screen coordinates are divided by zoom to get bitmap coordinates; at zoom 2, a press at
        // (50, 30) maps to (25, 15).
        int iX = (int)(e.X / this.m_fltZoomFactor);
        int iY = (int)(e.Y / this.m_fltZoomFactor);

        if (!_collectPoints)
        {
            _collectPoints = true;
            // The stroke starts one pixel right of and below the press point, so the example above
            // stores (26, 16).
            _lastPoint.X = iX+1;
            _lastPoint.Y = iY+1;
            _points.Clear();
            _points.Add(_lastPoint);
            Invalidate();
        }
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        if (m_bLocked) return;

        int iX = (int)(e.X / this.m_fltZoomFactor);
        int iY = (int)(e.Y / this.m_fltZoomFactor);

        if (_collectPoints)
        {
            _collectPoints = false;

            // Copies the collected points into an array before _points is cleared below, so the
            // entry in Lines survives the clear.
            Point[] pts = new Point[_points.Count];
            for (int i = 0; i < _points.Count; i++)
            {
                Point p = (Point)_points[i];
                pts[i].X = p.X;
                pts[i].Y = p.Y;
            }

            _lines.Add(pts);

            this.AddBackupArrayPointsEx(this._points);
            _points.Clear();

            RaiseSignatureUpdateEvent();
        }
    }

    bool m_bTakeMove = true;
    protected override void OnMouseMove(MouseEventArgs e)
    {       
      base.OnMouseMove(e);

      // Flips on every move event, even when locked or not drawing, so only every second move
      // event is used.
      if (m_bOptimizeStrokes)
      {
        this.m_bTakeMove = !this.m_bTakeMove;
        if (this.m_bTakeMove == false) return;
      }

      if (m_bLocked) return;
      int iX = 0; 
      int iY = 0; 
      
      if (_collectPoints)
      {
         iX = (int)(e.X / this.m_fltZoomFactor);
         iY = (int)(e.Y / this.m_fltZoomFactor);
        _points.Add(new Point(iX, iY));
        // Each segment goes straight onto the backing bitmap from the previous point; Invalidate
        // then shows it on screen.
        _graphics.DrawLine(_pen, _lastPoint.X, _lastPoint.Y, iX, iY);
        _lastPoint.X = iX;
        _lastPoint.Y = iY;
        Invalidate();
    }
    }

    #endregion

    #region Public Functions

    /// <summary>
    /// A full clear also resets the zoom and empties the undo history; a partial clear keeps both
    /// for Undo to replay.
    /// </summary>
    public void Clear(bool bFull) 
    {
        _lines.Clear();

        if(bFull)
        { 
           this.m_fltZoomFactor = 1.0f;
           this.m_lstStrokes.Clear();
        }

        InitMemoryBitmap();
        Invalidate();
    }

    /// <summary>
    /// Once this runs, Undo(1) returns at once because the list is empty, and Undo(0) redraws only
    /// the background colour.
    /// </summary>
    public void ClearUndo()
    {
       this.m_lstStrokes.Clear();
       if (this._bmpUndo != null)
       {
          this._bmpUndo.Dispose();
          this._bmpUndo = null;
       }
    }

    #endregion

    #region Private Functions

    private void CreateGdiObjects()
    {
        // The bitmap is made here once only; later sizes come from ModifySize and Clear. Under
        // Mono the control's bounds briefly go back to an earlier size after a move, and a
        // rebuild then would wipe the drawn content.
        if(_bmp == null)
        {
            InitMemoryBitmap();
        }   
    }

    /// <summary>
    /// The old surface and m_bmpTemp are released and collected before the new allocation, to free
    /// memory for it.
    /// </summary>
    private void InitMemoryBitmap()
    {
        if (_bmp != null)
        {
           this._graphics.Dispose();
           this._bmp.Dispose();

            if (m_bmpTemp != null)
            {
                m_bmpTemp.Dispose();
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();

        }

        // The new bitmap takes the control's current size, and all earlier drawing on the surface
        // is lost.
        this._bmp = new Bitmap(Width, Height);
        this._graphics = Graphics.FromImage(_bmp);
        this.FillBackColor(this._graphics, this.Width, this.Height);
    }

    public void FillBackColor(Graphics gr, int iWidth, int iHeight)
    {
       gr.FillRectangle(this._brush, 0, 0, iWidth, iHeight);
    }

    //Copy into a bitmap of the given size
    public Bitmap Copy(Bitmap srcBitmap, int iWidth, int iHeight)
    {
       try
       {
          try
          {
             // If the allocation runs out of memory, it is retried once after a forced collection;
             // a second failure goes to the outer catch.
             m_bmpTemp = new Bitmap(iWidth, iHeight);
          }
          catch (OutOfMemoryException)
          {
             GC.Collect(); //Verfy we have maximal memory
             GC.WaitForPendingFinalizers();

             m_bmpTemp = new Bitmap(iWidth, iHeight);
          }

          Graphics gr = Graphics.FromImage(m_bmpTemp);
          FillBackColor(gr, iWidth, iHeight);
          gr.DrawImage(srcBitmap, 0, 0);
          gr.Dispose();

          srcBitmap.Dispose();
          GC.Collect();

          return m_bmpTemp;
       }
       catch (Exception)
       {
          // On failure the source is returned, which lets CopyToBitmap detect the failure by
          // reference equality.
          return srcBitmap;
       }
    }

    public void ModifySize()
    {
       this.Size = this._bmp.Size;
    }


    public bool AddMoreBitmap(bool bHeight, int iAddition)
    {
       bool bSucceded = false;

       // The added amount is given in screen pixels and converted to bitmap pixels: 100 at zoom 2
       // adds 50.
       iAddition = (int)(iAddition / this.m_fltZoomFactor);

       if (bHeight)
       {
          // The test uses the control's current height, not the bitmap height, so growth stops
          // once the control reaches MaxHeight.
          if (this.Height >= this.m_iMaxHeight)
             return false;

          bSucceded = CopyToBitmap(this._bmp.Size.Width, this._bmp.Size.Height + iAddition);
       }
       else
       {
          if (this.Width >= this.m_iMaxWidth)
             return false;

          bSucceded = CopyToBitmap(this._bmp.Size.Width + iAddition, this._bmp.Size.Height);
       }

       return bSucceded;
    }

    private bool CopyToBitmap(int iWidth, int iHeight)
    {      
        try
        {
           Bitmap bmpTemp = Copy(this._bmp, iWidth, iHeight);
           // Copy hands back the same object only when it failed, so the surface has not changed.
           if (this._bmp == bmpTemp) /* Was not able to get more space for drawing */
              return false;

           this._bmp = bmpTemp;
           // The old Graphics was bound to the previous bitmap, so a new one must be made for the
           // new surface.
           this._graphics.Dispose();
           this._graphics = Graphics.FromImage(this._bmp);
           this.ModifySize();
           return true;
        }
        catch(Exception ex)
        {
           MessageBox.Show(ex.Message, ResManager.IDS_PRODUCT_NAME);
           return false;
        }

    }

    /// <summary>
    /// Unlike the overload above, this one does not check whether Copy failed, and always adopts
    /// whatever Copy returns.
    /// </summary>
    private bool CopyToBitmap(Bitmap bmpSource, int iWidth, int iHeight)
    {
       try
       {
          this._bmp = Copy(bmpSource, iWidth, iHeight);
          this._graphics.Dispose();
          this._graphics = Graphics.FromImage(this._bmp);
          this.ModifySize();
          return true;
       }
       catch (Exception ex)
       {
          MessageBox.Show(ex.Message, ResManager.IDS_PRODUCT_NAME);
          return false;
       }
    }

    private void RaiseSignatureUpdateEvent()
    {
        if (SignatureUpdate != null)
        {
            SignatureUpdate(this, EventArgs.Empty);
        }
    }


    #endregion

    #region File Public Functions

    public string GetAppFolder()
    {
       // CodeBase is a URI string; everything from the last occurrence of the executable name is
       // cut, leaving the folder part with its trailing slash. If the name is absent, LastIndexOf
       // returns -1 and Remove throws.
       string strPath = System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase;
       int iPos = strPath.LastIndexOf("RenreDex.exe");

       strPath = strPath.Remove(iPos, (strPath.Length - iPos));
       return strPath;
    }

    public void SaveToFile(string strFileName)
    {
       try
       {
          System.GC.Collect();
          System.GC.WaitForPendingFinalizers();

          // Errors are reported in a message box and not passed to the caller.
          _bmp.Save(strFileName, ImageFormat.Png);         
       }
       catch(OutOfMemoryException)
       {
          MessageBox.Show("Cannot save the file - Out of memory...", ResManager.IDS_PRODUCT_NAME);
       }
       catch (Exception)
       {
          MessageBox.Show("Cannot save the file - Unknown error...", ResManager.IDS_PRODUCT_NAME);       
       }
    }

    
    public void LoadFromFile(string strFileName, float fRatio)
    {
      Cursor.Current = Cursors.WaitCursor;

      // A full clear comes first, so the zoom returns to 1.0 and no older strokes are replayed
      // over the loaded image.
      Clear(true);
      if (m_bmpTemp != null)
      {
         m_bmpTemp.Dispose();
         GC.Collect();
      }

      // The file is opened twice: one copy becomes the drawing surface, and the other stays as the
      // undo base beneath later strokes.
      this.m_bmpTemp = new Bitmap(strFileName);
      if (this._bmpUndo != null)
         this._bmpUndo.Dispose();
      this._bmpUndo = new Bitmap(strFileName);
      
      LoadBitmap(this.m_bmpTemp, this.m_bmpTemp.Width, this.m_bmpTemp.Height, fRatio);

      Cursor.Current = Cursors.Default;
    }

    //A method to copy a bitmap
    public void CopyFromBmpToUndoBmp()
    {
       System.GC.Collect(); //Verfy we have maximal memory
       System.GC.WaitForPendingFinalizers();

       if (this._bmpUndo != null)
          this._bmpUndo.Dispose();
       this._bmpUndo = new Bitmap(this._bmp.Width, this._bmp.Height);
       
       Graphics gr = Graphics.FromImage(this._bmpUndo);
       gr.DrawImage(this._bmp, 0, 0);
       gr.Dispose();
    }

    //Load a bitmap and resize
    public void LoadBitmap(Bitmap bmp, int iClipWidth, int iClipHeight, float fRatio)
    {
       m_fltZoomFactor = 1.0f; //Reset zoom factor
       if (this._bmp != null)
       {
          this._graphics.Dispose();
          this._bmp.Dispose();
          GC.Collect();
       }

       this._bmp = bmp;
       this._graphics = Graphics.FromImage(this._bmp);

       // With a ratio of 0.5 on a 400×300 image, the 200×150 top-left region is stretched over the
       // whole image, then Copy places it on an 800×600 canvas filled with the background colour.
       if(fRatio != 1.0f)
       {
          this._graphics.DrawImage(this._bmp, new Rectangle(0, 0, _bmp.Width, _bmp.Height),
             0, 0, (int)(_bmp.Width * fRatio), (int)(_bmp.Height * fRatio), GraphicsUnit.Pixel, ia);
          
          //Stretch the bitmap back to the original size
          CopyToBitmap(this._bmp, (int)(_bmp.Width / fRatio), (int)(_bmp.Height / fRatio));
       }

       // The zoom was just reset to 1.0, so the clip matches the given width and height and limits
       // drawing to that area.
       this._graphics.Clip = new Region(new Rectangle(0, 0, (int)(iClipWidth / this.m_fltZoomFactor), 
          (int)(iClipHeight / this.m_fltZoomFactor)));
       
       this.ModifySize();

       Invalidate();
    }
    #endregion

   /// <summary>
   /// Reads memory figures through the CoreDll.dll imports and shows them in a message box, one
   /// line per field.
   /// </summary>
   public void ShowMemory()
   {
      uint storePages = 0, ramPages = 0, pageSize = 0; 
      // The results are not shown.
      GetSystemMemoryDivision( ref storePages, ref ramPages, ref pageSize );
      MEMORYSTATUS memStat = new MEMORYSTATUS();
      GlobalMemoryStatus(ref memStat);

      StringBuilder sbInfo = new StringBuilder();
      sbInfo.Append("Memory Load: " + memStat.dwMemoryLoad.ToString() + "\n");
      sbInfo.Append("Total Physical: " + memStat.dwTotalPhys.ToString() + "\n");
      sbInfo.Append("Avail Physical: " + memStat.dwAvailPhys.ToString() + "\n");
      sbInfo.Append("Total Page File: " + memStat.dwTotalPageFile.ToString() + "\n");
      sbInfo.Append("Avail Page File: " + memStat.dwAvailPageFile.ToString() + "\n");
      sbInfo.Append("Total Virtual: " + memStat.dwTotalVirtual.ToString() + "\n");
      sbInfo.Append("Avail Virtual: " + memStat.dwAvailVirtual.ToString() + "\n");

      MessageBox.Show(sbInfo.ToString());
   }
  }
}
