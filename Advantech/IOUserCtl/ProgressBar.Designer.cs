using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace Advantech.IOUserCtl
{
    public class ProgressBar : UserControl
    {
        // 委托方法--------------------------------------------
        public delegate void SetProgressBarMaximumCallback(int iMax);

        public delegate void SetTitleCallback(string strTitle);

        public delegate void progressBarCallback(int iVal);
        public delegate void labPercentCallback(string iVal);

        public delegate void SetPathCallback(string strPath);
        // 引用该方法的对象----------------------------------
        public SetProgressBarMaximumCallback SetProgressBarMaximumUpdate;
        public progressBarCallback UpdateProgressBar;
        public labPercentCallback UpdateLabPercent;

        public SetTitleCallback SetTitleUpdate;

        public SetPathCallback SetPathUpdate;
       

        public ProgressBar()
        {
            InitializeComponent();

            // 实例化相应对象--------------------------------------
            SetProgressBarMaximumUpdate = new SetProgressBarMaximumCallback(SetProgressBarMaximum_ThreadUpdate);
            UpdateProgressBar = new progressBarCallback(progressBarUpdate);
            UpdateLabPercent = new labPercentCallback(labPercentUpdate);
            SetTitleUpdate = new SetTitleCallback(SetTitle_ThreadUpdate);
            SetPathUpdate = new SetPathCallback(SetPath_ThreadUpdate);
            // ----------------------------------------------------
        }

           /// <summary>
        /// 设置PrograssBar的Maximum 属性
        /// </summary>
       /// <param name="iMax"></param>
        private void SetProgressBarMaximum_ThreadUpdate(int iMax)
       {
           if (pBar.InvokeRequired)
          {
              pBar.Invoke(SetProgressBarMaximumUpdate, new object[] { iMax });
             }
           else
           {
               pBar.Value = 0;
               pBar.Minimum = 0;
               pBar.Maximum = iMax;               
           }  

        }
     
        // 设置label的文本
        private void SetTitle_ThreadUpdate(string strTitle)
      {
         if (this.InvokeRequired)
           {
               this.Invoke(SetTitleUpdate, new object[] { strTitle });
           }
           else
            {
               this.Text = strTitle;
               this.Refresh();
            }
        }

        //设置文本框内容
        private void SetPath_ThreadUpdate(string strPath)
       {
           if ( txtFilePath.InvokeRequired)
           {
               txtFilePath.Invoke(SetPathUpdate, new object[] { strPath });
             }
           else
            {
                txtFilePath.Text = strPath;
                txtFilePath.Update();
            }
        }
/// <summary>
/// 设置PrograssBar的Value属性
/// </summary>
/// <param name="iVal"></param>
        private void progressBarUpdate(int iVal)
       {
           if (pBar.InvokeRequired)
          {
               pBar.Invoke(UpdateProgressBar, new object[] { iVal });
           }
           else
           {
              if(iVal> pBar.Maximum)
                  pBar.Value = pBar.Maximum;
              else if(iVal< pBar.Minimum)
                  pBar.Value = pBar.Minimum;
             else
                pBar.Value = iVal ;
           }
        }

        // 设置lable Text
        private void labPercentUpdate(string szVal)
        {
           if (labPercent.InvokeRequired)
          {
                labPercent.Invoke(UpdateLabPercent, new object[] { szVal });
            }
           else
          {
               labPercent.Text =szVal;
                labPercent.Update();
            }
        }

        // end 委托方法---------------------------------
        // 调用委托方法UpdateValue
        public void UpdateValue(int iVal, int iMax, int iMin)
        {
            float f;
            int val;

               f = (iMax == iMin) ? 1 : (float)(iVal - iMin) / (float)(iMax - iMin);//计算进度条百分比

            if (f > 1) f = 1;


            float temp = f * 100;

            val = Convert.ToInt32(f * pBar.Maximum);

            // 调用委托
            UpdateLabPercent.Invoke(temp.ToString("#0.00") + " %");
            UpdateProgressBar.Invoke(val);

        }

        // 调用委托方法UpdateProcessString
        public void UpdateProcessString( string i_szPathString )
       {
           // 调用委托
           SetPathUpdate.Invoke(i_szPathString);
         }

        // 调用委托方法UpdateTitle
        public void UpdateTitle(string i_szTitleString)
        {
            // 调用委托
            SetTitleUpdate.Invoke(i_szTitleString);

        }


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The IContainer represents the container for the component. 
                // The container is a logical container for the component in code.
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required to support the Windows Forms 
        /// Component Designer.
        /// </summary>
        /// 
        private void InitializeComponent()
        {
            this.txtFilePath = new System.Windows.Forms.TextBox();
            this.pBar = new System.Windows.Forms.ProgressBar();
            this.labPercent = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtFilePath
            // 
            this.txtFilePath.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFilePath.Location = new System.Drawing.Point(0, 0);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.ReadOnly = true;
            this.txtFilePath.Size = new System.Drawing.Size(300, 20);
            this.txtFilePath.TabIndex = 2;
            // 
            // pBar
            // 
            this.pBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pBar.Location = new System.Drawing.Point(0, 20);
            this.pBar.Name = "pBar";
            this.pBar.Size = new System.Drawing.Size(300, 27);
            this.pBar.TabIndex = 3;
            // 
            // labPercent
            // 
            this.labPercent.Dock = System.Windows.Forms.DockStyle.Right;
            this.labPercent.Location = new System.Drawing.Point(250, 47);
            this.labPercent.Name = "labPercent";
            this.labPercent.Size = new System.Drawing.Size(50, 32);
            this.labPercent.TabIndex = 4;
            this.labPercent.Text = "  0%";
            this.labPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ProgressBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labPercent);
            this.Controls.Add(this.pBar);
            this.Controls.Add(this.txtFilePath);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ProgressBar";
            this.Size = new System.Drawing.Size(300, 79);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TextBox txtFilePath;

        // 窗体中的组件
        private System.Windows.Forms.ProgressBar pBar;

        private System.Windows.Forms.Label labPercent; // 显示百分比
       #endregion
   }
}
