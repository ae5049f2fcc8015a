using System ;
using System.Drawing ;
using System.Collections.Specialized ;
using System.Drawing.Design ;
using System.Windows.Forms ;
using System.ComponentModel.Design.Serialization ;

namespace IxriNia{
  public class DataPointDictionary : ListDictionary{
    internal DataPointDictionary() : base() {}
    new public void Add(
      object oKey ,
      object oValue ){
      try{ base.Add((string)oKey , (float)oValue) ; }
      catch{throw ;}
    } // end Add

    new public object this[object strKey]
    {
      get{
        return((float)base[strKey]) ;} // end get
    } // end indexer

  } // end class DataPointDictionary ****************************************

  public class SimpleChart : Control{
    private DataPointDictionary m_dpdValues = new DataPointDictionary() ;
    private string m_strHeading = "Heading" ;
    private string m_strSubHeading = "SubHeading" ;
    private Font m_fntHeading = new Font("Verdana" , 8 , FontStyle.Bold) ;
    private Font m_fntSubHeading = new Font("Arial" , 7 , FontStyle.Bold) ;
    private Font m_fntLabels = new Font("Arial" , 7 , FontStyle.Regular) ;
    // for limiting the number of items to be plotted:
    const int MAX_NUM_POINTS = 5 ;

    public SimpleChart():base(){
      base.SetStyle(ControlStyles.ResizeRedraw , true) ;
      // add some test values
      m_dpdValues.Add("Cat1" , 10f) ;
      m_dpdValues.Add("Cat2" , 20f) ;
      m_dpdValues.Add("Cat3" , 30f) ;
      m_dpdValues.Add("Cat4" , 40f) ;
    }

    public void Clear(){
      m_dpdValues = new DataPointDictionary() ;
      Invalidate() ;
    }

    private float CalculateMaxValue(){
      // get the maximum value from our dictionary
      float ncFirst = 0 ;
      float ncSecond = 0 ;
      foreach(string ctr in m_dpdValues.Keys){
        ncSecond = (float)m_dpdValues[ctr] ;
        if(ncSecond > ncFirst)
          ncFirst = ncSecond ;
      }
      return(ncFirst) ;
    } // end CalculateMaxValue

    // properties
    public DataPointDictionary Values{
      get{return(m_dpdValues) ;}
    }

    public string Heading{
      get{return(m_strHeading) ;}
      set{m_strHeading = value ;}
    }

    public string SubHeading{
      get{return(m_strSubHeading) ;}
      set{m_strSubHeading = value ;}
    }

    public Font HeadingFont{
      get{return(m_fntHeading) ;}
      set{
        m_fntHeading = value ;
        Invalidate() ;
      }
    }

    public Font SubHeadingFont{
      get{return(m_fntSubHeading) ;}
      set{
        m_fntSubHeading = value ;
        Invalidate() ;
      }
    }

    public Font LabelFont{
      get{return(m_fntLabels) ;}
      set{
        m_fntLabels = value ;
        Invalidate() ;
      }
    }

    public void DrawColumnChart(Graphics g){ // form our own chart :-)
      const int WidthDataLabel = 20 ;
      const int TopMargin = 40 ;
      const int BottomMargin = 25 ;
      const int LeftMargin = 60 ;
      if(m_dpdValues.Count > MAX_NUM_POINTS)
        throw(new ArgumentOutOfRangeException(
          string.Format("Maximum number of values = {0}" , MAX_NUM_POINTS))) ;
      float nRight ;
      int ctr = 0 ;
      g.Clear(Color.White) ;
      // draw the heading
      SizeF ItemSize = g.MeasureString(m_strHeading , m_fntHeading) ;
      nRight = (Width - ItemSize.Width) / 2 ;
      g.DrawString(m_strHeading , m_fntHeading ,
        new SolidBrush(Color.Black) , nRight , 8) ;
      // draw the sub heading
      nRight = (Width - g.MeasureString(m_strSubHeading , m_fntSubHeading).Width) / 2 ;
      g.DrawString(m_strSubHeading , m_fntSubHeading ,
        new SolidBrush(Color.Black) , nRight , 8 + ItemSize.Height) ;
      Rectangle PlottingArea =
        new Rectangle(LeftMargin , TopMargin
        , Width - 10 - LeftMargin , Height - 40 - BottomMargin) ; // a 10 px border around our chart
      g.FillRectangle(new SolidBrush(Color.FromArgb(204 , 204 , 204))
        , PlottingArea) ;
      // we make provision for 10 y markers
      int Dy = PlottingArea.Height / 10 ;
      int nTop = 0 ;
      int nBottom = 0 ;
      int nHeightLabel = (int)g.MeasureString("01234567890" , m_fntLabels).Height ;
      string sValue ;
      float MaxValue = CalculateMaxValue() ;
      float Increment = MaxValue / 10 ;
      for(int i = 0 ; i <= 10 ; ++i){
        sValue = string.Format("${0}" , i * Increment) ;
        nBottom = PlottingArea.Bottom - Dy * i;
        nTop = nBottom - nHeightLabel / 2 ; // draw value slightly above the line
        g.DrawString(sValue , m_fntLabels ,
          new SolidBrush(Color.Black) , 8 , nTop) ;
        // we don't wanna draw the first top and bottom lines
        // we don't need to draw the x axis :p
        switch(i){
          case 10: // top border
            continue ;
          case 0: // again (repetition) we don't need to draw the X axis(line only)
            continue ;
          default: break ;
        } // of switch
        g.DrawLine(new Pen(Color.Black) 
          , PlottingArea.Left , nBottom , PlottingArea.Right - 1 , nBottom) ;
      } // next i
      if(m_dpdValues.Count == 0)
        return ;
      int ColumnWidth =
        (PlottingArea.Width - (m_dpdValues.Count + 1) * (WidthDataLabel / 2)) /
        m_dpdValues.Count ;
      Rectangle ColumnArea =
        new Rectangle(0 , 0 , ColumnWidth , 0) ;
      Rectangle LabelArea =
        new Rectangle(0 , 0 , ColumnWidth + WidthDataLabel / 2 , nHeightLabel) ;
      SolidBrush sbr ;
      int nHeight ;
      foreach(string Item in m_dpdValues.Keys){
        sbr = new SolidBrush(m_oItemColors[ctr]) ;
        // calculate width and height for each column rect
        // remember half way around (columnwidth) spacing and labels
        nHeight = (int)((float)m_dpdValues[Item] * (PlottingArea.Height / MaxValue)) ;
        ColumnArea.Y = PlottingArea.Bottom - nHeight ;
        ColumnArea.X = PlottingArea.Left + (ctr + 1) * (WidthDataLabel / 2) + ctr * ColumnWidth ;
        ColumnArea.Height = nHeight ;
        // draw box
        g.FillRectangle(sbr , ColumnArea) ;
        // place label (centered) underneath that
        nRight = ColumnArea.X + (ColumnArea.Width - g.MeasureString(Item , m_fntLabels).Width) / 2 ;
        g.DrawString(Item , m_fntLabels ,
          new SolidBrush(Color.Black) , nRight , PlottingArea.Bottom + 5) ;
        ++ctr ; // next 
      } // next Item
    } // end DrawColumnChart

    protected override void OnPaint(PaintEventArgs e){
      // draw a column chart in our area
      DrawColumnChart(e.Graphics) ;
    } // end OnPaint

    static private Color[] m_oItemColors = new Color[]{
      Color.FromArgb(153 , 0 , 153) ,
      Color.FromArgb(255 , 51 , 153) ,
      Color.FromArgb(0 , 0 , 153) ,
      Color.FromArgb(0 , 153 , 0) ,
      Color.FromArgb(0 , 0 , 255) ,
      Color.FromArgb(255 , 255 , 102) ,
      Color.FromArgb(255 , 153 , 0) ,
      Color.FromArgb(153 , 0 , 0) ,
      Color.FromArgb(102 , 102 , 0) ,
      Color.FromArgb(255 , 0 , 0) } ;
  } // end class SimpleChart *************************
} // end namespace IxriNia
