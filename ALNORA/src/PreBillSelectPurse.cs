/*
 * Shows the NotePurse hierarchy as a tree, starting at rows whose parentId is 0, and hands the
 * selected node's purse id back to the FrmContent passed in. Load opens the connection before
 * InitData queries. Every node uses the single folder image.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.ComponentModel;
using System.Drawing;

namespace ALNORA
{
    /// <summary>
    /// Dialog that lists cheque folders as a tree. It writes the chosen folder's id into
    /// fcContent.purseIdAsFrmcontent and closes.
    /// </summary>
    public class PreBillSelectPurse : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TreeView tvSelectPurse;
        private System.Windows.Forms.Button button1;
        /// <summary>
        /// Form that receives the chosen id. It is set by the constructor and written only by the
        /// select button.
        /// </summary>
        private FrmContent fcContent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tvSelectPurse = new System.Windows.Forms.TreeView();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tvSelectPurse
            // 
            this.tvSelectPurse.Location = new System.Drawing.Point(12, 12);
            this.tvSelectPurse.Name = "tvSelectPurse";
            this.tvSelectPurse.Size = new System.Drawing.Size(282, 263);
            this.tvSelectPurse.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(114, 281);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "选择";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PreBillSelectPurse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(306, 314);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.tvSelectPurse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "PreBillSelectPurse";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "开票据选择票夹";
            this.Load += new System.EventHandler(this.PreBillSelectPurse_Load);
            this.ResumeLayout(false);
        }

        private SqlHelper sqlHelp = new SqlHelper();
        private ImageList imageList = new ImageList();

        public PreBillSelectPurse(FrmContent fc)
        {
            this.fcContent = fc;
            InitializeComponent();
        }

        private void PreBillSelectPurse_Load(object sender, EventArgs e)
        {
            // Must come before InitData, because BindPurse queries straight away.
            this.sqlHelp.getConnection("票据管理");
            this.InitData();
        }


        public void InitData()
        {
            this.imageList.ColorDepth = ColorDepth.Depth32Bit;
            // The image is loaded from the Resource folder beside the executable. With only one
            // image in the list, every node shows it.
            this.imageList.Images.Add(Image.FromFile(Application.StartupPath + @"/Resource/FolderSmall.png"));
            this.tvSelectPurse.ImageList = imageList;

            this.BindPurse(0, null);
        }

        /// <summary>
        /// Builds the tree recursively under parentNode, or at the root when that is
        /// null. Tag holds purseId as a string. A cycle in parentId would recurse without end.
        /// </summary>
        public void BindPurse(int parentId, TreeNode parentNode)
        {
            string select = "select * from NotePurse where parentId=" + parentId;
            DataTable dt = this.sqlHelp.executeNonQuery(select);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                TreeNode item = new TreeNode();

                item.Text = dt.Rows[i]["purseName"].ToString();
                item.Tag = dt.Rows[i]["purseId"].ToString();
                if (parentNode == null)
                {
                    this.tvSelectPurse.Nodes.Add(item);
                }
                else
                {
                    parentNode.Nodes.Add(item);
                }

                // One extra query per node decides whether to recurse. An empty result means the
                // node stays a leaf.
                string selectChildren = "select * from NotePurse where parentId=" + Convert.ToInt32(item.Tag);
                DataTable dtChildren = this.sqlHelp.executeNonQuery(selectChildren);

                if (dtChildren.Rows.Count > 0)
                {
                    BindPurse(Convert.ToInt32(item.Tag), item);

                }


            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With no selection the click is ignored and the dialog stays open.
            if (this.tvSelectPurse.SelectedNode == null)
            {
                return;
            }
            // Tag holds the id as a string, so it is converted back to int.
            this.fcContent.purseIdAsFrmcontent = Convert.ToInt32(this.tvSelectPurse.SelectedNode.Tag);
            this.Close();
        }




    }
}
