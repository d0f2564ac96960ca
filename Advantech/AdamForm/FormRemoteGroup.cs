/*
 * Builds a scrollable form holding a caller-chosen number of AdamRemote controls, each paired with
 * a Label placed at the same location and size. The constructor creates both arrays and lays them
 * out by a position type. ResetPosSize repeats that layout for a new type, while ResetPosSize_Auto
 * instead fits the tiles to a given width and height according to the group count. Both resize
 * methods index the arrays the constructor filled, so they rely on m_Group_Num matching those
 * array lengths. When the form loads, every control and label is hidden.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Advantech.AdamForm {
/// <summary>
/// FormRemoteGroup 的摘要说明。
/// </summary>
public class FormRemoteGroup : System.Windows.Forms.Form {
    /// <summary>
    /// Number of remote/label pairs; it sizes both arrays and bounds every layout loop.
    /// </summary>
    public int m_Group_Num;
    public Advantech.Graph.AdamRemote[] adamRemote;
    /// <summary>
    /// Parallel to adamRemote: label[i] always gets the same location and size as adamRemote[i], so
    /// the two overlap.
    /// </summary>
    public System.Windows.Forms.Label[] label;
    /// <summary>
    /// 設計工具所需的變數。
    /// </summary>
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// Layout type: 8 places tiles in one row, 9 in one column, and any other value in a grid four
    /// tiles wide.
    /// </summary>
    private int    m_PosType = 0;
	
    public FormRemoteGroup( int i_Group_Num , int PosType ) {
        //
        // InitializeComponent() 為設計工具所需的方法
        //
        InitializeComponent();
		
        m_PosType = PosType;
        m_Group_Num = i_Group_Num;
        adamRemote = new Advantech.Graph.AdamRemote[m_Group_Num];
        label  = new System.Windows.Forms.Label[m_Group_Num];
        for ( int i = 0 ; i < m_Group_Num ; i++ ) {
            adamRemote[i] = new Advantech.Graph.AdamRemote();
            label[i] = new System.Windows.Forms.Label();
        }
        int     y = 0;
        int     x = 0;
        int     w = 200;
        int     h = 150;
        // Picks the tile size; values outside 0 to 9 keep 200x150. Types 3 to 7 scale 160x120 by
        // n/2, so type 3 gives 400x300 and type 7 gives 720x540.
        switch (m_PosType) {
        case 0:
            w = 160;
            h = 120;
            break;
        case 1:
            w = 160;
            h = 120;
            break;
        case 2:
            w = 240;
            h = 180;
            break;
        case 3:
            w = (160*5/2);
            h = (120*5/2);
            break;
        case 4:
            w = (160*6/2);
            h = (120*6/2);
            break;
        case 5:
            w = (160*7/2);
            h = (120*7/2);
            break;
        case 6:
            w = (160*8/2);
            h = (120*8/2);
            break;
        case 7:
            w = (160*9/2);
            h = (120*9/2);
            break;
        case 8: // Horizontal
            w = (160*10/2);
            h = (120*10/2);
            break;
        case 9: // Vertical
            w = (160*10/2);
            h = (120*10/2);
            break;
        }
        // Adds 20 pixels of height to each tile, so type 0 tiles become 160x140.
        h   = ( h + 20 );
        // Grid example with type 0 (160x140): i=1 goes to (160,0), i=3 to (480,0), and i=4 wraps
        // to (0,140).
        for ( int i = 0 ; i < m_Group_Num ; i++ ) {
            // Horizontal strip: x grows by one tile width per index, so with type 8 tile i=2
            // starts at 1600.
            if ( m_PosType == 8 ) {
                x = ( w * i );
                y = 0;
            }
            else
            if ( m_PosType == 9 ) {
                x = 0;
                y = ( h * i );
            }
            else
            if ( i > 0 ) {
                if ( (i%4) == 0 ) {
                    y = ( y + h );
                    x = 0;
                }
                else {
                    x = ( x + w );
                }
            }
            this.adamRemote[i].Location = new System.Drawing.Point(x , y);
            this.adamRemote[i].Size = new System.Drawing.Size(w, h);
            this.label[i].Location = new System.Drawing.Point(x , y);
            this.label[i].Size = new System.Drawing.Size(w, h);
            // Each remote starts non-controllable with a 4000 timeout and no RemoteIP or Title
            // set.
            adamRemote[i].CanControl = false;
            adamRemote[i].ConnectionTimeout = 4000;
            adamRemote[i].Name = "adamRemote" + i.ToString();
            adamRemote[i].RemoteIP = null;
            adamRemote[i].TabIndex = i;
            adamRemote[i].Text = "adamRemote" + i.ToString();
            adamRemote[i].Title = null;
            label[i].Name = "label" + i;
            // Label tab indexes follow all the remote ones, so with 3 remotes the labels get
            // 2+1... that is 3, 4 and 5.
            label[i].TabIndex = m_Group_Num+i;
            label[i].Text = "label" + i.ToString();
            label[i].TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // Each remote is added before its label.
            this.Controls.Add(adamRemote[i]);
            this.Controls.Add(label[i]);
        }
    }
	
    /// <summary>
    /// 清除任何使用中的資源。
    /// </summary>
    protected override void Dispose( bool disposing ) {
        if( disposing ) {
            if (components != null) {
                components.Dispose();
            }
        }
        base.Dispose( disposing );
    }
	
    #region Windows Form 設計工具產生的程式碼
    /// <summary>
    /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
    /// 這個方法的內容。
    /// </summary>
    private void InitializeComponent() {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Advantech.AdamForm.FormRemoteGroup));
		
        this.SuspendLayout();
        // 
        // FormRemoteGroup
        // 
        this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
        this.AutoScroll = true;
        this.ClientSize = new System.Drawing.Size(570, 398);
        this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FormRemoteGroup";
        this.Text = "Remote group";
        this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
        this.Load += new System.EventHandler(this.FormRemoteGroup_Load);
        this.ResumeLayout(false);
    }
    #endregion
	
    /// <summary>
    /// Uses the same size table and placement rules as the constructor, but only moves and resizes
    /// the existing controls; their other properties are left as they are.
    /// </summary>
    public void ResetPosSize( int i_PosType ) {
        m_PosType = i_PosType;
        int     y = 0;
        int     x = 0;
        int     w = 200;
        int     h = 150;
        switch (m_PosType) {
        case 0:
            w = 160;
            h = 120;
            break;
        case 1:
            w = 160;
            h = 120;
            break;
        case 2:
            w = 240;
            h = 180;
            break;
        case 3:
            w = (160*5/2);
            h = (120*5/2);
            break;
        case 4:
            w = (160*6/2);
            h = (120*6/2);
            break;
        case 5:
            w = (160*7/2);
            h = (120*7/2);
            break;
        case 6:
            w = (160*8/2);
            h = (120*8/2);
            break;
        case 7:
            w = (160*9/2);
            h = (120*9/2);
            break;
        case 8: // Horizontal
            w = (160*10/2);
            h = (120*10/2);
            break;
        case 9: // Vertical
            w = (160*10/2);
            h = (120*10/2);
            break;
        }
        h   = ( h + 20 );
        for ( int i = 0 ; i < m_Group_Num ; i++ ) {
            if ( m_PosType == 8 ) {
                x = ( w * i );
                y = 0;
            }
            else
            if ( m_PosType == 9 ) {
                x = 0;
                y = ( h * i );
            }
            else
            if ( i > 0 ) {
                if ( (i%4) == 0 ) {
                    y = ( y + h );
                    x = 0;
                }
                else {
                    x = ( x + w );
                }
            }
            this.adamRemote[i].Location = new System.Drawing.Point(x , y);
            this.adamRemote[i].Size = new System.Drawing.Size(w, h);
            this.label[i].Location = new System.Drawing.Point(x , y);
            this.label[i].Size = new System.Drawing.Size(w, h);
        }
    }
	
    /// <summary>
    /// Sizes tiles at a 4:3 ratio plus 20 pixels of height, choosing columns by group count and
    /// shrinking them when the rows would be taller than i_height.
    /// </summary>
    public void ResetPosSize_Auto( int i_width , int i_height ) {
        // Starting values; if m_Group_Num is outside 1 to 16 no case matches, positions stay as
        // they were, and every tile is sized to half of i_width.
        int     width   = (i_width /2 );
        int     height  = (width   * 3 / 4) + 20;
        System.Drawing.Point    pt  = new System.Drawing.Point(0, 0);
        switch (m_Group_Num) {
        case 1:
            // Only the remote is docked; its label keeps its old location.
            this.adamRemote[0].Dock         = DockStyle.Fill;
            break;
        case 2:
            width   = (i_width /2 ) - 10;
            height  = (width   * 3 / 4) + 20;
            // Checks whether two tiles stacked would be taller than the space. With 1000x600:
            // width 490, height 387, 774 > 600, so they sit side by side at (0,0) and (490,0).
            if ( (height*2) > i_height ) {
                pt.X = 0;
                pt.Y = 0;
                adamRemote[0].Location      = pt;
                label[0].Location           = pt;
                pt.X = width;
                pt.Y = 0;
                adamRemote[1].Location      = pt;
                label[1].Location           = pt;
            }
            else {
                // Stacked case, sized from the height instead. With 1000x1200: height 595 and
                // width (575)*4/3 = 766, placed at (0,0) and (0,595).
                height  = (i_height /2 ) - 5;
                width   = ((height-20)*4/3);
                pt.X = 0;
                pt.Y = 0;
                adamRemote[0].Location      = pt;
                label[0].Location           = pt;
                pt.X = 0;
                pt.Y = height;
                adamRemote[1].Location      = pt;
                label[1].Location           = pt;
            }
            break;
        case 3:
        case 4:
            width   = (i_width /2 ) - 10;
            height  = (width   * 3 / 4) + 20;
            // A 2x2 grid that is too tall is resized from the height. With 1000x600: width 490 and
            // height 387 become height 295 and width 366.
            if ( (height*2) > i_height ) {
                height  = (i_height /2 ) - 5;
                width   = ((height-20)*4/3);
            }
            pt.X = 0;
            pt.Y = 0;
            adamRemote[0].Location      = pt;
            label[0].Location           = pt;
            pt.X = width;
            pt.Y = 0;
            adamRemote[1].Location      = pt;
            label[1].Location           = pt;
            pt.X = 0;
            pt.Y = height;
            adamRemote[2].Location      = pt;
            label[2].Location           = pt;
            if ( m_Group_Num > 3 ) {
                pt.X = width;
                pt.Y = height;
                adamRemote[3].Location      = pt;
                label[3].Location           = pt;
            }
            break;
        case 5:
        case 6:
            // Three columns and two rows, with no check against i_height; a sixth tile fills the
            // last cell.
            width   = (i_width /3) - 8;
            height  = (width   * 3 / 4) + 20;
            pt.X = 0;
            pt.Y = 0;
            adamRemote[0].Location      = pt;
            label[0].Location           = pt;
            pt.X = width;
            pt.Y = 0;
            adamRemote[1].Location      = pt;
            label[1].Location           = pt;
            pt.X = width*2;
            pt.Y = 0;
            adamRemote[2].Location      = pt;
            label[2].Location           = pt;
            pt.X = 0;
            pt.Y = height;
            adamRemote[3].Location      = pt;
            label[3].Location           = pt;
            pt.X = width;
            pt.Y = height;
            adamRemote[4].Location      = pt;
            label[4].Location           = pt;
            if ( m_Group_Num > 5 ) {
                pt.X = width*2;
                pt.Y = height;
                adamRemote[5].Location      = pt;
                label[5].Location           = pt;
            }
            break;
        case 7: case 8: case 9: case 10:
        case 11: case 12: case 13: case 14: case 15: case 16:
            width   = (i_width /4) - 6;
            height  = (width   * 3 / 4) + 20;
            // Four columns; the height is limited to four rows when there are over 12 tiles and to
            // three rows for 9 to 12, while 7 or 8 tiles (two rows) are never shrunk.
            if ( m_Group_Num > 12 ) {
                if ( (height*4) > i_height ) {
                    height  = (i_height /4) - 2;
                    width   = ((height-20)*4/3);
                }
            }
            else {
                if ( m_Group_Num > 8 ) {
                    if ( (height*3) > i_height ) {
                        height  = (i_height /3);
                        width   = ((height-20)*4/3);
                    }
                }
            }
            for ( int i = 0 ; i < m_Group_Num ; i++ ) {
                // Column comes from the index within its row of four; default covers 3, 7, 11 and
                // 15, the rightmost column.
                switch (i) {
                case 0:case 4:case 8:case 12:
                    pt.X = 0;
                    break;
                case 1:case 5:case 9:case 13:
                    pt.X = width;
                    break;
                case 2:case 6:case 10:case 14:
                    pt.X = width*2;
                    break;
                default:
                    pt.X = width*3;
                    break;
                }
                // Row is the index divided by four, so i=9 lands at (width, height*2).
                if ( (i==0)||(i==1)||(i==2)||(i==3) ) {
                    pt.Y = 0;
                }
                else
                if ( (i==4)||(i==5)||(i==6)||(i==7) ) {
                    pt.Y = height;
                }
                else
                if ( (i==8)||(i==9)||(i==10)||(i==11) ) {
                    pt.Y = height*2;
                }
                else {
                    pt.Y = height*3;
                }
                adamRemote[i].Location      = pt;
                label[i].Location           = pt;
            }
            break;
        }
			
        // Applies the chosen width and height to every remote and label, including when no layout
        // case matched.
        for ( int i = 0 ; i < m_Group_Num ; i++ ) {
            this.adamRemote[i].Width    = width;
            this.adamRemote[i].Height   = height;
            this.label[i].Width         = width;
            this.label[i].Height        = height;
        }

    }

    /// <summary>
    /// Hides every remote and label when the form loads; nothing here makes them visible again.
    /// </summary>
    private void FormRemoteGroup_Load(object sender, System.EventArgs e) {
        for ( int i = 0 ; i < m_Group_Num ; i++ ) {
            this.adamRemote[i].Visible    = false;
            this.label[i].Visible         = false;
        }
    }
}
}
