using System.Windows.Forms;
using wmp3d.Properties;
namespace wmp3d
{
	partial class fMain
	{
		private System.ComponentModel.IContainer components = null;
		private TextBox tbPlayList;
		private Label lPlayList;
		private Button bSelectPlayList;
		private GroupBox gbRating;
		private Label lRatingStars;
		private Label lRatingPercent;
		private ProgressBar pbRating;
		private GroupBox gbPosition;
		private ProgressBar pbPosition;
		private TrackBar tbPosition;
		private OpenFileDialog ofd_PlayList;
		private GroupBox gbNowPlaying;
		private TextBox tbTitle;
		private Label lTitle;
		private TextBox tbArtist;
		private Label lArtist;
		private Timer tTicker;
		private ListView lvPlayList;
		private ColumnHeader chTitle;
		private ColumnHeader chAuthor;
		private ColumnHeader chRating;
		private ColumnHeader chArtist;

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
			this.components = new System.ComponentModel.Container();
			this.tbPlayList = new System.Windows.Forms.TextBox();
			this.lPlayList = new System.Windows.Forms.Label();
			this.bSelectPlayList = new System.Windows.Forms.Button();
			this.gbRating = new System.Windows.Forms.GroupBox();
			this.lRatingStars = new System.Windows.Forms.Label();
			this.lRatingPercent = new System.Windows.Forms.Label();
			this.pbRating = new System.Windows.Forms.ProgressBar();
			this.gbPosition = new System.Windows.Forms.GroupBox();
			this.pbPosition = new System.Windows.Forms.ProgressBar();
			this.tbPosition = new System.Windows.Forms.TrackBar();
			this.ofd_PlayList = new System.Windows.Forms.OpenFileDialog();
			this.gbNowPlaying = new System.Windows.Forms.GroupBox();
			this.tbArtist = new System.Windows.Forms.TextBox();
			this.tbTitle = new System.Windows.Forms.TextBox();
			this.lArtist = new System.Windows.Forms.Label();
			this.lTitle = new System.Windows.Forms.Label();
			this.tTicker = new System.Windows.Forms.Timer(this.components);
			this.lvPlayList = new System.Windows.Forms.ListView();
			this.chTitle = new System.Windows.Forms.ColumnHeader();
			this.chAuthor = new System.Windows.Forms.ColumnHeader();
			this.chRating = new System.Windows.Forms.ColumnHeader();
			this.chArtist = new System.Windows.Forms.ColumnHeader();
			this.gbRating.SuspendLayout();
			this.gbPosition.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbPosition)).BeginInit();
			this.gbNowPlaying.SuspendLayout();
			this.SuspendLayout();
			// 
			// tbPlayList
			// 
			this.tbPlayList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbPlayList.Location = new System.Drawing.Point(12, 25);
			this.tbPlayList.Name = "tbPlayList";
			this.tbPlayList.ReadOnly = true;
			this.tbPlayList.Size = new System.Drawing.Size(479, 21);
			this.tbPlayList.TabIndex = 0;
			// 
			// lPlayList
			// 
			this.lPlayList.AutoSize = true;
			this.lPlayList.Location = new System.Drawing.Point(12, 9);
			this.lPlayList.Name = "lPlayList";
			this.lPlayList.Size = new System.Drawing.Size(47, 13);
			this.lPlayList.TabIndex = 1;
			this.lPlayList.Text = "Play&List:";
			// 
			// bSelectPlayList
			// 
			this.bSelectPlayList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bSelectPlayList.Location = new System.Drawing.Point(497, 23);
			this.bSelectPlayList.Name = "bSelectPlayList";
			this.bSelectPlayList.Size = new System.Drawing.Size(75, 23);
			this.bSelectPlayList.TabIndex = 2;
			this.bSelectPlayList.Text = "&Open...";
			this.bSelectPlayList.UseVisualStyleBackColor = true;
			this.bSelectPlayList.Click += new System.EventHandler(this.bSelectPlayList_Click);
			// 
			// gbRating
			// 
			this.gbRating.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gbRating.Controls.Add(this.lRatingStars);
			this.gbRating.Controls.Add(this.lRatingPercent);
			this.gbRating.Controls.Add(this.pbRating);
			this.gbRating.Location = new System.Drawing.Point(12, 581);
			this.gbRating.Name = "gbRating";
			this.gbRating.Size = new System.Drawing.Size(560, 61);
			this.gbRating.TabIndex = 9;
			this.gbRating.TabStop = false;
			this.gbRating.Text = "Rating";
			// 
			// lRatingStars
			// 
			this.lRatingStars.Font = new System.Drawing.Font("Wingdings", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
			this.lRatingStars.Location = new System.Drawing.Point(6, 20);
			this.lRatingStars.Name = "lRatingStars";
			this.lRatingStars.Size = new System.Drawing.Size(133, 34);
			this.lRatingStars.TabIndex = 11;
			this.lRatingStars.Text = "«««««";
			// 
			// lRatingPercent
			// 
			this.lRatingPercent.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lRatingPercent.Location = new System.Drawing.Point(145, 23);
			this.lRatingPercent.Name = "lRatingPercent";
			this.lRatingPercent.Size = new System.Drawing.Size(82, 25);
			this.lRatingPercent.TabIndex = 10;
			this.lRatingPercent.Text = "(100%)";
			this.lRatingPercent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// pbRating
			// 
			this.pbRating.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pbRating.Location = new System.Drawing.Point(233, 20);
			this.pbRating.Maximum = 99;
			this.pbRating.Name = "pbRating";
			this.pbRating.Size = new System.Drawing.Size(315, 30);
			this.pbRating.TabIndex = 9;
			this.pbRating.Value = 99;
			// 
			// gbPosition
			// 
			this.gbPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gbPosition.Controls.Add(this.pbPosition);
			this.gbPosition.Controls.Add(this.tbPosition);
			this.gbPosition.Location = new System.Drawing.Point(12, 648);
			this.gbPosition.Name = "gbPosition";
			this.gbPosition.Size = new System.Drawing.Size(560, 104);
			this.gbPosition.TabIndex = 10;
			this.gbPosition.TabStop = false;
			this.gbPosition.Text = "Position";
			// 
			// pbPosition
			// 
			this.pbPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.pbPosition.Location = new System.Drawing.Point(4, 71);
			this.pbPosition.Maximum = 1;
			this.pbPosition.Name = "pbPosition";
			this.pbPosition.Size = new System.Drawing.Size(544, 23);
			this.pbPosition.TabIndex = 7;
			// 
			// tbPosition
			// 
			this.tbPosition.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbPosition.Location = new System.Drawing.Point(6, 20);
			this.tbPosition.Maximum = 1;
			this.tbPosition.Name = "tbPosition";
			this.tbPosition.Size = new System.Drawing.Size(542, 45);
			this.tbPosition.TabIndex = 6;
			this.tbPosition.TickStyle = System.Windows.Forms.TickStyle.Both;
			// 
			// ofd_PlayList
			// 
			this.ofd_PlayList.DefaultExt = "wpl";
			this.ofd_PlayList.Filter = "PlayList|*.wpl";
			this.ofd_PlayList.Title = "Open PlayList";
			// 
			// gbNowPlaying
			// 
			this.gbNowPlaying.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.gbNowPlaying.Controls.Add(this.tbArtist);
			this.gbNowPlaying.Controls.Add(this.tbTitle);
			this.gbNowPlaying.Controls.Add(this.lArtist);
			this.gbNowPlaying.Controls.Add(this.lTitle);
			this.gbNowPlaying.Location = new System.Drawing.Point(12, 496);
			this.gbNowPlaying.Name = "gbNowPlaying";
			this.gbNowPlaying.Size = new System.Drawing.Size(560, 79);
			this.gbNowPlaying.TabIndex = 11;
			this.gbNowPlaying.TabStop = false;
			this.gbNowPlaying.Text = "Now Plaing";
			// 
			// tbArtist
			// 
			this.tbArtist.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbArtist.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbArtist.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.tbArtist.Location = new System.Drawing.Point(43, 47);
			this.tbArtist.Name = "tbArtist";
			this.tbArtist.ReadOnly = true;
			this.tbArtist.Size = new System.Drawing.Size(511, 21);
			this.tbArtist.TabIndex = 1;
			// 
			// tbTitle
			// 
			this.tbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
			this.tbTitle.Location = new System.Drawing.Point(43, 20);
			this.tbTitle.Name = "tbTitle";
			this.tbTitle.ReadOnly = true;
			this.tbTitle.Size = new System.Drawing.Size(511, 21);
			this.tbTitle.TabIndex = 1;
			// 
			// lArtist
			// 
			this.lArtist.AutoSize = true;
			this.lArtist.Location = new System.Drawing.Point(6, 50);
			this.lArtist.Name = "lArtist";
			this.lArtist.Size = new System.Drawing.Size(37, 13);
			this.lArtist.TabIndex = 0;
			this.lArtist.Text = "Artist:";
			// 
			// lTitle
			// 
			this.lTitle.AutoSize = true;
			this.lTitle.Location = new System.Drawing.Point(6, 23);
			this.lTitle.Name = "lTitle";
			this.lTitle.Size = new System.Drawing.Size(31, 13);
			this.lTitle.TabIndex = 0;
			this.lTitle.Text = "Title:";
			// 
			// tTicker
			// 
			this.tTicker.Enabled = true;
			this.tTicker.Tick += new System.EventHandler(this.tTicker_Tick);
			// 
			// lvPlayList
			// 
			this.lvPlayList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chTitle,
            this.chAuthor,
            this.chArtist,
            this.chRating});
			this.lvPlayList.Location = new System.Drawing.Point(12, 52);
			this.lvPlayList.MultiSelect = false;
			this.lvPlayList.Name = "lvPlayList";
			this.lvPlayList.Size = new System.Drawing.Size(560, 438);
			this.lvPlayList.TabIndex = 12;
			this.lvPlayList.UseCompatibleStateImageBehavior = false;
			this.lvPlayList.View = System.Windows.Forms.View.Details;
			this.lvPlayList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.lvPlayList_ItemSelectionChanged);
			// 
			// chTitle
			// 
			this.chTitle.Text = "Title";
			this.chTitle.Width = 200;
			// 
			// chAuthor
			// 
			this.chAuthor.Text = "Author";
			this.chAuthor.Width = 200;
			// 
			// chRating
			// 
			this.chRating.Text = "Rating";
			this.chRating.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.chRating.Width = 80;
			// 
			// chArtist
			// 
			this.chArtist.Text = "Artist";
			this.chArtist.Width = 200;
			// 
			// fMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(584, 764);
			this.Controls.Add(this.lvPlayList);
			this.Controls.Add(this.gbNowPlaying);
			this.Controls.Add(this.gbPosition);
			this.Controls.Add(this.gbRating);
			this.Controls.Add(this.bSelectPlayList);
			this.Controls.Add(this.lPlayList);
			this.Controls.Add(this.tbPlayList);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(500, 600);
			this.Name = "fMain";
			this.Text = "wmp3d";
			this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.fMain_PreviewKeyDown);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.fMain_KeyDown);
			this.gbRating.ResumeLayout(false);
			this.gbPosition.ResumeLayout(false);
			this.gbPosition.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbPosition)).EndInit();
			this.gbNowPlaying.ResumeLayout(false);
			this.gbNowPlaying.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

	}
}
