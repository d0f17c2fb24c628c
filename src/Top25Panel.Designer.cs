#pragma warning disable 1591

partial class Top25Panel
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so it stays null here and this branch is
        // skipped.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        // The base call disposes the child labels and picture boxes in Controls, so they need no
        // separate disposal.
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Top25Panel));
        this.lblRecord25 = new System.Windows.Forms.Label();
        this.lblRecord24 = new System.Windows.Forms.Label();
        this.lblRecord23 = new System.Windows.Forms.Label();
        this.lblRecord22 = new System.Windows.Forms.Label();
        this.lblRecord21 = new System.Windows.Forms.Label();
        this.lblRecord20 = new System.Windows.Forms.Label();
        this.lblRecord19 = new System.Windows.Forms.Label();
        this.lblRecord18 = new System.Windows.Forms.Label();
        this.lblRecord17 = new System.Windows.Forms.Label();
        this.lblRecord16 = new System.Windows.Forms.Label();
        this.lblRecord15 = new System.Windows.Forms.Label();
        this.lblRecord14 = new System.Windows.Forms.Label();
        this.lblRecord13 = new System.Windows.Forms.Label();
        this.lblRecord12 = new System.Windows.Forms.Label();
        this.lblRecord11 = new System.Windows.Forms.Label();
        this.lblRecord10 = new System.Windows.Forms.Label();
        this.lblRecord9 = new System.Windows.Forms.Label();
        this.lblRecord8 = new System.Windows.Forms.Label();
        this.lblRecord7 = new System.Windows.Forms.Label();
        this.lblRecord6 = new System.Windows.Forms.Label();
        this.lblRecord5 = new System.Windows.Forms.Label();
        this.lblRecord4 = new System.Windows.Forms.Label();
        this.lblRecord3 = new System.Windows.Forms.Label();
        this.lblRecord2 = new System.Windows.Forms.Label();
        this.lblRank25 = new System.Windows.Forms.Label();
        this.lblRank24 = new System.Windows.Forms.Label();
        this.lblRank23 = new System.Windows.Forms.Label();
        this.lblRank22 = new System.Windows.Forms.Label();
        this.lblRank21 = new System.Windows.Forms.Label();
        this.lblRank20 = new System.Windows.Forms.Label();
        this.lblRank19 = new System.Windows.Forms.Label();
        this.lblRank18 = new System.Windows.Forms.Label();
        this.lblRank17 = new System.Windows.Forms.Label();
        this.lblRank16 = new System.Windows.Forms.Label();
        this.lblRank15 = new System.Windows.Forms.Label();
        this.lblRank14 = new System.Windows.Forms.Label();
        this.lblRank13 = new System.Windows.Forms.Label();
        this.lblRank12 = new System.Windows.Forms.Label();
        this.lblRank11 = new System.Windows.Forms.Label();
        this.lblRank10 = new System.Windows.Forms.Label();
        this.lblRank9 = new System.Windows.Forms.Label();
        this.lblRank8 = new System.Windows.Forms.Label();
        this.lblRank7 = new System.Windows.Forms.Label();
        this.lblRank6 = new System.Windows.Forms.Label();
        this.lblRank5 = new System.Windows.Forms.Label();
        this.lblRank4 = new System.Windows.Forms.Label();
        this.lblRank3 = new System.Windows.Forms.Label();
        this.lblRank2 = new System.Windows.Forms.Label();
        this.picLogo25 = new System.Windows.Forms.PictureBox();
        this.picLogo24 = new System.Windows.Forms.PictureBox();
        this.picLogo23 = new System.Windows.Forms.PictureBox();
        this.picLogo22 = new System.Windows.Forms.PictureBox();
        this.picLogo21 = new System.Windows.Forms.PictureBox();
        this.picLogo20 = new System.Windows.Forms.PictureBox();
        this.picLogo19 = new System.Windows.Forms.PictureBox();
        this.picLogo18 = new System.Windows.Forms.PictureBox();
        this.picLogo17 = new System.Windows.Forms.PictureBox();
        this.picLogo16 = new System.Windows.Forms.PictureBox();
        this.picLogo15 = new System.Windows.Forms.PictureBox();
        this.picLogo14 = new System.Windows.Forms.PictureBox();
        this.picLogo13 = new System.Windows.Forms.PictureBox();
        this.picLogo12 = new System.Windows.Forms.PictureBox();
        this.picLogo11 = new System.Windows.Forms.PictureBox();
        this.picLogo10 = new System.Windows.Forms.PictureBox();
        this.picLogo9 = new System.Windows.Forms.PictureBox();
        this.picLogo8 = new System.Windows.Forms.PictureBox();
        this.picLogo7 = new System.Windows.Forms.PictureBox();
        this.picLogo6 = new System.Windows.Forms.PictureBox();
        this.picLogo5 = new System.Windows.Forms.PictureBox();
        this.picLogo4 = new System.Windows.Forms.PictureBox();
        this.picLogo3 = new System.Windows.Forms.PictureBox();
        this.picLogo2 = new System.Windows.Forms.PictureBox();
        this.lblRank1 = new System.Windows.Forms.Label();
        this.picLogo1 = new System.Windows.Forms.PictureBox();
        this.lblRecord1 = new System.Windows.Forms.Label();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo25)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo24)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo23)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo22)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo21)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo20)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo19)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo18)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo17)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo16)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo15)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo14)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo13)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo12)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo11)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo10)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo9)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo8)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo7)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo6)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo5)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo1)).BeginInit();
        this.SuspendLayout();
        // 
        // lblRecord25
        // 
        this.lblRecord25.AutoSize = true;
        this.lblRecord25.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord25.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord25.Location = new System.Drawing.Point(75, 563);
        this.lblRecord25.Name = StringTable.esa(940293799);
        this.lblRecord25.Size = new System.Drawing.Size(44, 15);
        this.lblRecord25.TabIndex = 153;
        this.lblRecord25.Text = StringTable.esa(940293847);
        // 
        // lblRecord24
        // 
        this.lblRecord24.AutoSize = true;
        this.lblRecord24.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord24.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord24.Location = new System.Drawing.Point(75, 542);
        this.lblRecord24.Name = StringTable.esa(940293824);
        this.lblRecord24.Size = new System.Drawing.Size(44, 15);
        this.lblRecord24.TabIndex = 152;
        this.lblRecord24.Text = StringTable.esa(940293847);
        // 
        // lblRecord23
        // 
        this.lblRecord23.AutoSize = true;
        this.lblRecord23.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord23.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord23.Location = new System.Drawing.Point(75, 522);
        this.lblRecord23.Name = StringTable.esa(940293872);
        this.lblRecord23.Size = new System.Drawing.Size(44, 15);
        this.lblRecord23.TabIndex = 151;
        this.lblRecord23.Text = StringTable.esa(940293847);
        // 
        // lblRecord22
        // 
        this.lblRecord22.AutoSize = true;
        this.lblRecord22.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord22.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord22.Location = new System.Drawing.Point(75, 501);
        this.lblRecord22.Name = StringTable.esa(940293856);
        this.lblRecord22.Size = new System.Drawing.Size(44, 15);
        this.lblRecord22.TabIndex = 150;
        this.lblRecord22.Text = StringTable.esa(940293847);
        // 
        // lblRecord21
        // 
        this.lblRecord21.AutoSize = true;
        this.lblRecord21.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord21.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord21.Location = new System.Drawing.Point(75, 479);
        this.lblRecord21.Name = StringTable.esa(940293648);
        this.lblRecord21.Size = new System.Drawing.Size(44, 15);
        this.lblRecord21.TabIndex = 149;
        this.lblRecord21.Text = StringTable.esa(940293847);
        // 
        // lblRecord20
        // 
        this.lblRecord20.AutoSize = true;
        this.lblRecord20.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord20.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord20.Location = new System.Drawing.Point(75, 458);
        this.lblRecord20.Name = StringTable.esa(940293632);
        this.lblRecord20.Size = new System.Drawing.Size(44, 15);
        this.lblRecord20.TabIndex = 148;
        this.lblRecord20.Text = StringTable.esa(940293847);
        // 
        // lblRecord19
        // 
        this.lblRecord19.AutoSize = true;
        this.lblRecord19.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord19.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord19.Location = new System.Drawing.Point(75, 438);
        this.lblRecord19.Name = StringTable.esa(940293680);
        this.lblRecord19.Size = new System.Drawing.Size(44, 15);
        this.lblRecord19.TabIndex = 147;
        this.lblRecord19.Text = StringTable.esa(940293847);
        // 
        // lblRecord18
        // 
        this.lblRecord18.AutoSize = true;
        this.lblRecord18.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord18.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord18.Location = new System.Drawing.Point(75, 417);
        this.lblRecord18.Name = StringTable.esa(940293664);
        this.lblRecord18.Size = new System.Drawing.Size(44, 15);
        this.lblRecord18.TabIndex = 146;
        this.lblRecord18.Text = StringTable.esa(940293847);
        // 
        // lblRecord17
        // 
        this.lblRecord17.AutoSize = true;
        this.lblRecord17.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord17.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord17.Location = new System.Drawing.Point(75, 396);
        this.lblRecord17.Name = StringTable.esa(940293712);
        this.lblRecord17.Size = new System.Drawing.Size(44, 15);
        this.lblRecord17.TabIndex = 145;
        this.lblRecord17.Text = StringTable.esa(940293847);
        // 
        // lblRecord16
        // 
        this.lblRecord16.AutoSize = true;
        this.lblRecord16.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord16.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord16.Location = new System.Drawing.Point(75, 374);
        this.lblRecord16.Name = StringTable.esa(940293696);
        this.lblRecord16.Size = new System.Drawing.Size(44, 15);
        this.lblRecord16.TabIndex = 144;
        this.lblRecord16.Text = StringTable.esa(940293847);
        // 
        // lblRecord15
        // 
        this.lblRecord15.AutoSize = true;
        this.lblRecord15.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord15.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord15.Location = new System.Drawing.Point(75, 354);
        this.lblRecord15.Name = StringTable.esa(940293744);
        this.lblRecord15.Size = new System.Drawing.Size(44, 15);
        this.lblRecord15.TabIndex = 143;
        this.lblRecord15.Text = StringTable.esa(940293847);
        // 
        // lblRecord14
        // 
        this.lblRecord14.AutoSize = true;
        this.lblRecord14.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord14.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord14.Location = new System.Drawing.Point(75, 333);
        this.lblRecord14.Name = StringTable.esa(940293728);
        this.lblRecord14.Size = new System.Drawing.Size(44, 15);
        this.lblRecord14.TabIndex = 142;
        this.lblRecord14.Text = StringTable.esa(940293847);
        // 
        // lblRecord13
        // 
        this.lblRecord13.AutoSize = true;
        this.lblRecord13.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord13.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord13.Location = new System.Drawing.Point(75, 312);
        this.lblRecord13.Name = StringTable.esa(940293520);
        this.lblRecord13.Size = new System.Drawing.Size(44, 15);
        this.lblRecord13.TabIndex = 141;
        this.lblRecord13.Text = StringTable.esa(940293847);
        // 
        // lblRecord12
        // 
        this.lblRecord12.AutoSize = true;
        this.lblRecord12.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord12.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord12.Location = new System.Drawing.Point(75, 291);
        this.lblRecord12.Name = StringTable.esa(940293504);
        this.lblRecord12.Size = new System.Drawing.Size(44, 15);
        this.lblRecord12.TabIndex = 140;
        this.lblRecord12.Text = StringTable.esa(940293847);
        // 
        // lblRecord11
        // 
        this.lblRecord11.AutoSize = true;
        this.lblRecord11.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord11.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord11.Location = new System.Drawing.Point(75, 269);
        this.lblRecord11.Name = StringTable.esa(940293552);
        this.lblRecord11.Size = new System.Drawing.Size(44, 15);
        this.lblRecord11.TabIndex = 139;
        this.lblRecord11.Text = StringTable.esa(940293847);
        // 
        // lblRecord10
        // 
        this.lblRecord10.AutoSize = true;
        this.lblRecord10.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord10.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord10.Location = new System.Drawing.Point(75, 248);
        this.lblRecord10.Name = StringTable.esa(940293536);
        this.lblRecord10.Size = new System.Drawing.Size(44, 15);
        this.lblRecord10.TabIndex = 138;
        this.lblRecord10.Text = StringTable.esa(940293847);
        // 
        // lblRecord9
        // 
        this.lblRecord9.AutoSize = true;
        this.lblRecord9.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord9.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord9.Location = new System.Drawing.Point(75, 227);
        this.lblRecord9.Name = StringTable.esa(940293584);
        this.lblRecord9.Size = new System.Drawing.Size(44, 15);
        this.lblRecord9.TabIndex = 137;
        this.lblRecord9.Text = StringTable.esa(940293847);
        // 
        // lblRecord8
        // 
        this.lblRecord8.AutoSize = true;
        this.lblRecord8.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord8.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord8.Location = new System.Drawing.Point(75, 206);
        this.lblRecord8.Name = StringTable.esa(940293571);
        this.lblRecord8.Size = new System.Drawing.Size(44, 15);
        this.lblRecord8.TabIndex = 136;
        this.lblRecord8.Text = StringTable.esa(940293847);
        // 
        // lblRecord7
        // 
        this.lblRecord7.AutoSize = true;
        this.lblRecord7.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord7.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord7.Location = new System.Drawing.Point(75, 185);
        this.lblRecord7.Name = StringTable.esa(940293618);
        this.lblRecord7.Size = new System.Drawing.Size(44, 15);
        this.lblRecord7.TabIndex = 135;
        this.lblRecord7.Text = StringTable.esa(940293847);
        // 
        // lblRecord6
        // 
        this.lblRecord6.AutoSize = true;
        this.lblRecord6.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord6.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord6.Location = new System.Drawing.Point(75, 163);
        this.lblRecord6.Name = StringTable.esa(940293629);
        this.lblRecord6.Size = new System.Drawing.Size(44, 15);
        this.lblRecord6.TabIndex = 134;
        this.lblRecord6.Text = StringTable.esa(940293847);
        // 
        // lblRecord5
        // 
        this.lblRecord5.AutoSize = true;
        this.lblRecord5.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord5.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord5.Location = new System.Drawing.Point(75, 142);
        this.lblRecord5.Name = StringTable.esa(940293612);
        this.lblRecord5.Size = new System.Drawing.Size(44, 15);
        this.lblRecord5.TabIndex = 133;
        this.lblRecord5.Text = StringTable.esa(940293847);
        // 
        // lblRecord4
        // 
        this.lblRecord4.AutoSize = true;
        this.lblRecord4.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord4.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord4.Location = new System.Drawing.Point(75, 121);
        this.lblRecord4.Name = StringTable.esa(940293407);
        this.lblRecord4.Size = new System.Drawing.Size(44, 15);
        this.lblRecord4.TabIndex = 132;
        this.lblRecord4.Text = StringTable.esa(940293847);
        // 
        // lblRecord3
        // 
        this.lblRecord3.AutoSize = true;
        this.lblRecord3.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord3.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord3.Location = new System.Drawing.Point(75, 100);
        this.lblRecord3.Name = StringTable.esa(940293390);
        this.lblRecord3.Size = new System.Drawing.Size(44, 15);
        this.lblRecord3.TabIndex = 131;
        this.lblRecord3.Text = StringTable.esa(940293847);
        // 
        // lblRecord2
        // 
        this.lblRecord2.AutoSize = true;
        this.lblRecord2.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord2.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord2.Location = new System.Drawing.Point(75, 79);
        this.lblRecord2.Name = StringTable.esa(940277819);
        this.lblRecord2.Size = new System.Drawing.Size(44, 15);
        this.lblRecord2.TabIndex = 130;
        this.lblRecord2.Text = StringTable.esa(940293847);
        // 
        // lblRank25
        // 
        this.lblRank25.AutoSize = true;
        this.lblRank25.BackColor = System.Drawing.Color.Transparent;
        this.lblRank25.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank25.Location = new System.Drawing.Point(14, 563);
        this.lblRank25.Name = StringTable.esa(940287971);
        this.lblRank25.Size = new System.Drawing.Size(22, 15);
        this.lblRank25.TabIndex = 129;
        this.lblRank25.Text = StringTable.esa(940293433);
        // 
        // lblRank24
        // 
        this.lblRank24.AutoSize = true;
        this.lblRank24.BackColor = System.Drawing.Color.Transparent;
        this.lblRank24.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank24.Location = new System.Drawing.Point(14, 542);
        this.lblRank24.Name = StringTable.esa(940287964);
        this.lblRank24.Size = new System.Drawing.Size(22, 15);
        this.lblRank24.TabIndex = 128;
        this.lblRank24.Text = StringTable.esa(940293415);
        // 
        // lblRank23
        // 
        this.lblRank23.AutoSize = true;
        this.lblRank23.BackColor = System.Drawing.Color.Transparent;
        this.lblRank23.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank23.Location = new System.Drawing.Point(14, 522);
        this.lblRank23.Name = StringTable.esa(940293421);
        this.lblRank23.Size = new System.Drawing.Size(22, 15);
        this.lblRank23.TabIndex = 127;
        this.lblRank23.Text = StringTable.esa(940293471);
        // 
        // lblRank22
        // 
        this.lblRank22.AutoSize = true;
        this.lblRank22.BackColor = System.Drawing.Color.Transparent;
        this.lblRank22.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank22.Location = new System.Drawing.Point(14, 501);
        this.lblRank22.Name = StringTable.esa(940287894);
        this.lblRank22.Size = new System.Drawing.Size(22, 15);
        this.lblRank22.TabIndex = 126;
        this.lblRank22.Text = StringTable.esa(940293445);
        // 
        // lblRank21
        // 
        this.lblRank21.AutoSize = true;
        this.lblRank21.BackColor = System.Drawing.Color.Transparent;
        this.lblRank21.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank21.Location = new System.Drawing.Point(14, 479);
        this.lblRank21.Name = StringTable.esa(940287931);
        this.lblRank21.Size = new System.Drawing.Size(22, 15);
        this.lblRank21.TabIndex = 125;
        this.lblRank21.Text = StringTable.esa(940293491);
        // 
        // lblRank20
        // 
        this.lblRank20.AutoSize = true;
        this.lblRank20.BackColor = System.Drawing.Color.Transparent;
        this.lblRank20.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank20.Location = new System.Drawing.Point(14, 458);
        this.lblRank20.Name = StringTable.esa(940287459);
        this.lblRank20.Size = new System.Drawing.Size(22, 15);
        this.lblRank20.TabIndex = 124;
        this.lblRank20.Text = StringTable.esa(940293497);
        // 
        // lblRank19
        // 
        this.lblRank19.AutoSize = true;
        this.lblRank19.BackColor = System.Drawing.Color.Transparent;
        this.lblRank19.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank19.Location = new System.Drawing.Point(14, 438);
        this.lblRank19.Name = StringTable.esa(940287426);
        this.lblRank19.Size = new System.Drawing.Size(22, 15);
        this.lblRank19.TabIndex = 123;
        this.lblRank19.Text = StringTable.esa(940293479);
        // 
        // lblRank18
        // 
        this.lblRank18.AutoSize = true;
        this.lblRank18.BackColor = System.Drawing.Color.Transparent;
        this.lblRank18.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank18.Location = new System.Drawing.Point(14, 417);
        this.lblRank18.Name = StringTable.esa(940287417);
        this.lblRank18.Size = new System.Drawing.Size(22, 15);
        this.lblRank18.TabIndex = 122;
        this.lblRank18.Text = StringTable.esa(940293485);
        // 
        // lblRank17
        // 
        this.lblRank17.AutoSize = true;
        this.lblRank17.BackColor = System.Drawing.Color.Transparent;
        this.lblRank17.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank17.Location = new System.Drawing.Point(14, 396);
        this.lblRank17.Name = StringTable.esa(940287380);
        this.lblRank17.Size = new System.Drawing.Size(22, 15);
        this.lblRank17.TabIndex = 121;
        this.lblRank17.Text = StringTable.esa(940293275);
        // 
        // lblRank16
        // 
        this.lblRank16.AutoSize = true;
        this.lblRank16.BackColor = System.Drawing.Color.Transparent;
        this.lblRank16.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank16.Location = new System.Drawing.Point(14, 374);
        this.lblRank16.Name = StringTable.esa(940287118);
        this.lblRank16.Size = new System.Drawing.Size(22, 15);
        this.lblRank16.TabIndex = 120;
        this.lblRank16.Text = StringTable.esa(940293249);
        // 
        // lblRank15
        // 
        this.lblRank15.AutoSize = true;
        this.lblRank15.BackColor = System.Drawing.Color.Transparent;
        this.lblRank15.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank15.Location = new System.Drawing.Point(14, 354);
        this.lblRank15.Name = StringTable.esa(940287339);
        this.lblRank15.Size = new System.Drawing.Size(22, 15);
        this.lblRank15.TabIndex = 119;
        this.lblRank15.Text = StringTable.esa(940293263);
        // 
        // lblRank14
        // 
        this.lblRank14.AutoSize = true;
        this.lblRank14.BackColor = System.Drawing.Color.Transparent;
        this.lblRank14.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank14.Location = new System.Drawing.Point(14, 333);
        this.lblRank14.Name = StringTable.esa(940287306);
        this.lblRank14.Size = new System.Drawing.Size(22, 15);
        this.lblRank14.TabIndex = 118;
        this.lblRank14.Text = StringTable.esa(940293301);
        // 
        // lblRank13
        // 
        this.lblRank13.AutoSize = true;
        this.lblRank13.BackColor = System.Drawing.Color.Transparent;
        this.lblRank13.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank13.Location = new System.Drawing.Point(14, 312);
        this.lblRank13.Name = StringTable.esa(940287271);
        this.lblRank13.Size = new System.Drawing.Size(22, 15);
        this.lblRank13.TabIndex = 117;
        this.lblRank13.Text = StringTable.esa(940293283);
        // 
        // lblRank12
        // 
        this.lblRank12.AutoSize = true;
        this.lblRank12.BackColor = System.Drawing.Color.Transparent;
        this.lblRank12.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank12.Location = new System.Drawing.Point(14, 291);
        this.lblRank12.Name = StringTable.esa(940287232);
        this.lblRank12.Size = new System.Drawing.Size(22, 15);
        this.lblRank12.TabIndex = 116;
        this.lblRank12.Text = StringTable.esa(940293289);
        // 
        // lblRank11
        // 
        this.lblRank11.AutoSize = true;
        this.lblRank11.BackColor = System.Drawing.Color.Transparent;
        this.lblRank11.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank11.Location = new System.Drawing.Point(14, 269);
        this.lblRank11.Name = StringTable.esa(940287149);
        this.lblRank11.Size = new System.Drawing.Size(22, 15);
        this.lblRank11.TabIndex = 115;
        this.lblRank11.Text = StringTable.esa(940293335);
        // 
        // lblRank10
        // 
        this.lblRank10.AutoSize = true;
        this.lblRank10.BackColor = System.Drawing.Color.Transparent;
        this.lblRank10.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank10.Location = new System.Drawing.Point(14, 248);
        this.lblRank10.Name = StringTable.esa(940287222);
        this.lblRank10.Size = new System.Drawing.Size(22, 15);
        this.lblRank10.TabIndex = 114;
        this.lblRank10.Text = StringTable.esa(940293341);
        // 
        // lblRank9
        // 
        this.lblRank9.AutoSize = true;
        this.lblRank9.BackColor = System.Drawing.Color.Transparent;
        this.lblRank9.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank9.Location = new System.Drawing.Point(14, 227);
        this.lblRank9.Name = StringTable.esa(940287002);
        this.lblRank9.Size = new System.Drawing.Size(16, 15);
        this.lblRank9.TabIndex = 113;
        this.lblRank9.Text = StringTable.esa(940293323);
        // 
        // lblRank8
        // 
        this.lblRank8.AutoSize = true;
        this.lblRank8.BackColor = System.Drawing.Color.Transparent;
        this.lblRank8.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank8.Location = new System.Drawing.Point(14, 206);
        this.lblRank8.Name = StringTable.esa(940287038);
        this.lblRank8.Size = new System.Drawing.Size(16, 15);
        this.lblRank8.TabIndex = 112;
        this.lblRank8.Text = StringTable.esa(940293360);
        // 
        // lblRank7
        // 
        this.lblRank7.AutoSize = true;
        this.lblRank7.BackColor = System.Drawing.Color.Transparent;
        this.lblRank7.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank7.Location = new System.Drawing.Point(14, 185);
        this.lblRank7.Name = StringTable.esa(940287042);
        this.lblRank7.Size = new System.Drawing.Size(16, 15);
        this.lblRank7.TabIndex = 111;
        this.lblRank7.Text = StringTable.esa(940293369);
        // 
        // lblRank6
        // 
        this.lblRank6.AutoSize = true;
        this.lblRank6.BackColor = System.Drawing.Color.Transparent;
        this.lblRank6.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank6.Location = new System.Drawing.Point(14, 163);
        this.lblRank6.Name = StringTable.esa(940287078);
        this.lblRank6.Size = new System.Drawing.Size(16, 15);
        this.lblRank6.TabIndex = 110;
        this.lblRank6.Text = StringTable.esa(940293350);
        // 
        // lblRank5
        // 
        this.lblRank5.AutoSize = true;
        this.lblRank5.BackColor = System.Drawing.Color.Transparent;
        this.lblRank5.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank5.Location = new System.Drawing.Point(14, 142);
        this.lblRank5.Name = StringTable.esa(940286852);
        this.lblRank5.Size = new System.Drawing.Size(16, 15);
        this.lblRank5.TabIndex = 109;
        this.lblRank5.Text = StringTable.esa(940293359);
        // 
        // lblRank4
        // 
        this.lblRank4.AutoSize = true;
        this.lblRank4.BackColor = System.Drawing.Color.Transparent;
        this.lblRank4.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank4.Location = new System.Drawing.Point(14, 121);
        this.lblRank4.Name = StringTable.esa(940286888);
        this.lblRank4.Size = new System.Drawing.Size(16, 15);
        this.lblRank4.TabIndex = 108;
        this.lblRank4.Text = StringTable.esa(940293140);
        // 
        // lblRank3
        // 
        this.lblRank3.AutoSize = true;
        this.lblRank3.BackColor = System.Drawing.Color.Transparent;
        this.lblRank3.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank3.Location = new System.Drawing.Point(14, 100);
        this.lblRank3.Name = StringTable.esa(940286924);
        this.lblRank3.Size = new System.Drawing.Size(16, 15);
        this.lblRank3.TabIndex = 107;
        this.lblRank3.Text = StringTable.esa(940293149);
        // 
        // lblRank2
        // 
        this.lblRank2.AutoSize = true;
        this.lblRank2.BackColor = System.Drawing.Color.Transparent;
        this.lblRank2.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank2.Location = new System.Drawing.Point(14, 79);
        this.lblRank2.Name = StringTable.esa(940300884);
        this.lblRank2.Size = new System.Drawing.Size(16, 15);
        this.lblRank2.TabIndex = 106;
        this.lblRank2.Text = StringTable.esa(940293130);
        // 
        // picLogo25
        // 
        this.picLogo25.BackColor = System.Drawing.Color.Transparent;
        this.picLogo25.Location = new System.Drawing.Point(44, 562);
        this.picLogo25.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo25.Name = StringTable.esa(940293171);
        this.picLogo25.Size = new System.Drawing.Size(18, 18);
        this.picLogo25.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo25.TabIndex = 105;
        this.picLogo25.TabStop = false;
        // 
        // picLogo24
        // 
        this.picLogo24.BackColor = System.Drawing.Color.Transparent;
        this.picLogo24.Location = new System.Drawing.Point(44, 541);
        this.picLogo24.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo24.Name = StringTable.esa(940293158);
        this.picLogo24.Size = new System.Drawing.Size(18, 18);
        this.picLogo24.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo24.TabIndex = 104;
        this.picLogo24.TabStop = false;
        // 
        // picLogo23
        // 
        this.picLogo23.BackColor = System.Drawing.Color.Transparent;
        this.picLogo23.Location = new System.Drawing.Point(44, 520);
        this.picLogo23.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo23.Name = StringTable.esa(940293205);
        this.picLogo23.Size = new System.Drawing.Size(18, 18);
        this.picLogo23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo23.TabIndex = 103;
        this.picLogo23.TabStop = false;
        // 
        // picLogo22
        // 
        this.picLogo22.BackColor = System.Drawing.Color.Transparent;
        this.picLogo22.Location = new System.Drawing.Point(44, 499);
        this.picLogo22.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo22.Name = StringTable.esa(940293192);
        this.picLogo22.Size = new System.Drawing.Size(18, 18);
        this.picLogo22.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo22.TabIndex = 102;
        this.picLogo22.TabStop = false;
        // 
        // picLogo21
        // 
        this.picLogo21.BackColor = System.Drawing.Color.Transparent;
        this.picLogo21.Location = new System.Drawing.Point(44, 478);
        this.picLogo21.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo21.Name = StringTable.esa(940293247);
        this.picLogo21.Size = new System.Drawing.Size(18, 18);
        this.picLogo21.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo21.TabIndex = 101;
        this.picLogo21.TabStop = false;
        // 
        // picLogo20
        // 
        this.picLogo20.BackColor = System.Drawing.Color.Transparent;
        this.picLogo20.Location = new System.Drawing.Point(44, 457);
        this.picLogo20.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo20.Name = StringTable.esa(940293010);
        this.picLogo20.Size = new System.Drawing.Size(18, 18);
        this.picLogo20.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo20.TabIndex = 100;
        this.picLogo20.TabStop = false;
        // 
        // picLogo19
        // 
        this.picLogo19.BackColor = System.Drawing.Color.Transparent;
        this.picLogo19.Location = new System.Drawing.Point(44, 436);
        this.picLogo19.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo19.Name = StringTable.esa(940292993);
        this.picLogo19.Size = new System.Drawing.Size(18, 18);
        this.picLogo19.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo19.TabIndex = 99;
        this.picLogo19.TabStop = false;
        // 
        // picLogo18
        // 
        this.picLogo18.BackColor = System.Drawing.Color.Transparent;
        this.picLogo18.Location = new System.Drawing.Point(44, 415);
        this.picLogo18.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo18.Name = StringTable.esa(940293044);
        this.picLogo18.Size = new System.Drawing.Size(18, 18);
        this.picLogo18.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo18.TabIndex = 98;
        this.picLogo18.TabStop = false;
        // 
        // picLogo17
        // 
        this.picLogo17.BackColor = System.Drawing.Color.Transparent;
        this.picLogo17.Location = new System.Drawing.Point(44, 394);
        this.picLogo17.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo17.Name = StringTable.esa(940293035);
        this.picLogo17.Size = new System.Drawing.Size(18, 18);
        this.picLogo17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo17.TabIndex = 97;
        this.picLogo17.TabStop = false;
        // 
        // picLogo16
        // 
        this.picLogo16.BackColor = System.Drawing.Color.Transparent;
        this.picLogo16.Location = new System.Drawing.Point(44, 373);
        this.picLogo16.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo16.Name = StringTable.esa(940293086);
        this.picLogo16.Size = new System.Drawing.Size(18, 18);
        this.picLogo16.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo16.TabIndex = 96;
        this.picLogo16.TabStop = false;
        // 
        // picLogo15
        // 
        this.picLogo15.BackColor = System.Drawing.Color.Transparent;
        this.picLogo15.Location = new System.Drawing.Point(44, 352);
        this.picLogo15.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo15.Name = StringTable.esa(940293069);
        this.picLogo15.Size = new System.Drawing.Size(18, 18);
        this.picLogo15.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo15.TabIndex = 95;
        this.picLogo15.TabStop = false;
        // 
        // picLogo14
        // 
        this.picLogo14.BackColor = System.Drawing.Color.Transparent;
        this.picLogo14.Location = new System.Drawing.Point(44, 331);
        this.picLogo14.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo14.Name = StringTable.esa(940293088);
        this.picLogo14.Size = new System.Drawing.Size(18, 18);
        this.picLogo14.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo14.TabIndex = 94;
        this.picLogo14.TabStop = false;
        // 
        // picLogo13
        // 
        this.picLogo13.BackColor = System.Drawing.Color.Transparent;
        this.picLogo13.Location = new System.Drawing.Point(44, 310);
        this.picLogo13.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo13.Name = StringTable.esa(940292887);
        this.picLogo13.Size = new System.Drawing.Size(18, 18);
        this.picLogo13.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo13.TabIndex = 93;
        this.picLogo13.TabStop = false;
        // 
        // picLogo12
        // 
        this.picLogo12.BackColor = System.Drawing.Color.Transparent;
        this.picLogo12.Location = new System.Drawing.Point(44, 289);
        this.picLogo12.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo12.Name = StringTable.esa(940292874);
        this.picLogo12.Size = new System.Drawing.Size(18, 18);
        this.picLogo12.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo12.TabIndex = 92;
        this.picLogo12.TabStop = false;
        // 
        // picLogo11
        // 
        this.picLogo11.BackColor = System.Drawing.Color.Transparent;
        this.picLogo11.Location = new System.Drawing.Point(44, 268);
        this.picLogo11.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo11.Name = StringTable.esa(940292921);
        this.picLogo11.Size = new System.Drawing.Size(18, 18);
        this.picLogo11.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo11.TabIndex = 91;
        this.picLogo11.TabStop = false;
        // 
        // picLogo10
        // 
        this.picLogo10.BackColor = System.Drawing.Color.Transparent;
        this.picLogo10.Location = new System.Drawing.Point(44, 246);
        this.picLogo10.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo10.Name = StringTable.esa(940292908);
        this.picLogo10.Size = new System.Drawing.Size(18, 18);
        this.picLogo10.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo10.TabIndex = 90;
        this.picLogo10.TabStop = false;
        // 
        // picLogo9
        // 
        this.picLogo9.BackColor = System.Drawing.Color.Transparent;
        this.picLogo9.Location = new System.Drawing.Point(44, 225);
        this.picLogo9.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo9.Name = StringTable.esa(940292931);
        this.picLogo9.Size = new System.Drawing.Size(18, 18);
        this.picLogo9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo9.TabIndex = 89;
        this.picLogo9.TabStop = false;
        // 
        // picLogo8
        // 
        this.picLogo8.BackColor = System.Drawing.Color.Transparent;
        this.picLogo8.Location = new System.Drawing.Point(44, 204);
        this.picLogo8.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo8.Name = StringTable.esa(940292977);
        this.picLogo8.Size = new System.Drawing.Size(18, 18);
        this.picLogo8.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo8.TabIndex = 88;
        this.picLogo8.TabStop = false;
        // 
        // picLogo7
        // 
        this.picLogo7.BackColor = System.Drawing.Color.Transparent;
        this.picLogo7.Location = new System.Drawing.Point(44, 183);
        this.picLogo7.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo7.Name = StringTable.esa(940292967);
        this.picLogo7.Size = new System.Drawing.Size(18, 18);
        this.picLogo7.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo7.TabIndex = 87;
        this.picLogo7.TabStop = false;
        // 
        // picLogo6
        // 
        this.picLogo6.BackColor = System.Drawing.Color.Transparent;
        this.picLogo6.Location = new System.Drawing.Point(44, 162);
        this.picLogo6.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo6.Name = StringTable.esa(940292757);
        this.picLogo6.Size = new System.Drawing.Size(18, 18);
        this.picLogo6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo6.TabIndex = 86;
        this.picLogo6.TabStop = false;
        // 
        // picLogo5
        // 
        this.picLogo5.BackColor = System.Drawing.Color.Transparent;
        this.picLogo5.Location = new System.Drawing.Point(44, 141);
        this.picLogo5.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo5.Name = StringTable.esa(940292747);
        this.picLogo5.Size = new System.Drawing.Size(18, 18);
        this.picLogo5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo5.TabIndex = 85;
        this.picLogo5.TabStop = false;
        // 
        // picLogo4
        // 
        this.picLogo4.BackColor = System.Drawing.Color.Transparent;
        this.picLogo4.Location = new System.Drawing.Point(44, 120);
        this.picLogo4.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo4.Name = StringTable.esa(940292793);
        this.picLogo4.Size = new System.Drawing.Size(18, 18);
        this.picLogo4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo4.TabIndex = 84;
        this.picLogo4.TabStop = false;
        // 
        // picLogo3
        // 
        this.picLogo3.BackColor = System.Drawing.Color.Transparent;
        this.picLogo3.Location = new System.Drawing.Point(44, 99);
        this.picLogo3.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo3.Name = StringTable.esa(940292783);
        this.picLogo3.Size = new System.Drawing.Size(18, 18);
        this.picLogo3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo3.TabIndex = 83;
        this.picLogo3.TabStop = false;
        // 
        // picLogo2
        // 
        this.picLogo2.BackColor = System.Drawing.Color.Transparent;
        this.picLogo2.Location = new System.Drawing.Point(44, 78);
        this.picLogo2.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo2.Name = StringTable.esa(940292829);
        this.picLogo2.Size = new System.Drawing.Size(18, 18);
        this.picLogo2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo2.TabIndex = 82;
        this.picLogo2.TabStop = false;
        // 
        // lblRank1
        // 
        this.lblRank1.AutoSize = true;
        this.lblRank1.BackColor = System.Drawing.Color.Transparent;
        this.lblRank1.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRank1.Location = new System.Drawing.Point(14, 59);
        this.lblRank1.Name = StringTable.esa(940292851);
        this.lblRank1.Size = new System.Drawing.Size(16, 15);
        this.lblRank1.TabIndex = 81;
        this.lblRank1.Text = StringTable.esa(940292834);
        // 
        // picLogo1
        // 
        this.picLogo1.BackColor = System.Drawing.Color.Transparent;
        this.picLogo1.Location = new System.Drawing.Point(44, 57);
        this.picLogo1.Margin = new System.Windows.Forms.Padding(1);
        this.picLogo1.Name = StringTable.esa(940281726);
        this.picLogo1.Size = new System.Drawing.Size(18, 18);
        this.picLogo1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        this.picLogo1.TabIndex = 80;
        this.picLogo1.TabStop = false;
        // 
        // lblRecord1
        // 
        this.lblRecord1.AutoSize = true;
        this.lblRecord1.BackColor = System.Drawing.Color.Transparent;
        this.lblRecord1.Font = new System.Drawing.Font(StringTable.esa(940296300), 8.25F);
        this.lblRecord1.Location = new System.Drawing.Point(75, 59);
        this.lblRecord1.Name = StringTable.esa(940292843);
        this.lblRecord1.Size = new System.Drawing.Size(44, 15);
        this.lblRecord1.TabIndex = 79;
        this.lblRecord1.Text = StringTable.esa(940293847);
        // 
        // Top25Panel
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.Color.Black;
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.esa(940297432))));
        this.Controls.Add(this.lblRecord25);
        this.Controls.Add(this.lblRecord24);
        this.Controls.Add(this.lblRecord23);
        this.Controls.Add(this.lblRecord22);
        this.Controls.Add(this.lblRecord21);
        this.Controls.Add(this.lblRecord20);
        this.Controls.Add(this.lblRecord19);
        this.Controls.Add(this.lblRecord18);
        this.Controls.Add(this.lblRecord17);
        this.Controls.Add(this.lblRecord16);
        this.Controls.Add(this.lblRecord15);
        this.Controls.Add(this.lblRecord14);
        this.Controls.Add(this.lblRecord13);
        this.Controls.Add(this.lblRecord12);
        this.Controls.Add(this.lblRecord11);
        this.Controls.Add(this.lblRecord10);
        this.Controls.Add(this.lblRecord9);
        this.Controls.Add(this.lblRecord8);
        this.Controls.Add(this.lblRecord7);
        this.Controls.Add(this.lblRecord6);
        this.Controls.Add(this.lblRecord5);
        this.Controls.Add(this.lblRecord4);
        this.Controls.Add(this.lblRecord3);
        this.Controls.Add(this.lblRecord2);
        this.Controls.Add(this.lblRank25);
        this.Controls.Add(this.lblRank24);
        this.Controls.Add(this.lblRank23);
        this.Controls.Add(this.lblRank22);
        this.Controls.Add(this.lblRank21);
        this.Controls.Add(this.lblRank20);
        this.Controls.Add(this.lblRank19);
        this.Controls.Add(this.lblRank18);
        this.Controls.Add(this.lblRank17);
        this.Controls.Add(this.lblRank16);
        this.Controls.Add(this.lblRank15);
        this.Controls.Add(this.lblRank14);
        this.Controls.Add(this.lblRank13);
        this.Controls.Add(this.lblRank12);
        this.Controls.Add(this.lblRank11);
        this.Controls.Add(this.lblRank10);
        this.Controls.Add(this.lblRank9);
        this.Controls.Add(this.lblRank8);
        this.Controls.Add(this.lblRank7);
        this.Controls.Add(this.lblRank6);
        this.Controls.Add(this.lblRank5);
        this.Controls.Add(this.lblRank4);
        this.Controls.Add(this.lblRank3);
        this.Controls.Add(this.lblRank2);
        this.Controls.Add(this.picLogo25);
        this.Controls.Add(this.picLogo24);
        this.Controls.Add(this.picLogo23);
        this.Controls.Add(this.picLogo22);
        this.Controls.Add(this.picLogo21);
        this.Controls.Add(this.picLogo20);
        this.Controls.Add(this.picLogo19);
        this.Controls.Add(this.picLogo18);
        this.Controls.Add(this.picLogo17);
        this.Controls.Add(this.picLogo16);
        this.Controls.Add(this.picLogo15);
        this.Controls.Add(this.picLogo14);
        this.Controls.Add(this.picLogo13);
        this.Controls.Add(this.picLogo12);
        this.Controls.Add(this.picLogo11);
        this.Controls.Add(this.picLogo10);
        this.Controls.Add(this.picLogo9);
        this.Controls.Add(this.picLogo8);
        this.Controls.Add(this.picLogo7);
        this.Controls.Add(this.picLogo6);
        this.Controls.Add(this.picLogo5);
        this.Controls.Add(this.picLogo4);
        this.Controls.Add(this.picLogo3);
        this.Controls.Add(this.picLogo2);
        this.Controls.Add(this.lblRank1);
        this.Controls.Add(this.picLogo1);
        this.Controls.Add(this.lblRecord1);
        this.DoubleBuffered = true;
        this.Name = StringTable.esa(940292634);
        this.Size = new System.Drawing.Size(300, 600);
        this.Load += new System.EventHandler(this.Top25Panel_Load);
        ((System.ComponentModel.ISupportInitialize)(this.picLogo25)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo24)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo23)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo22)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo21)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo20)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo19)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo18)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo17)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo16)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo15)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo14)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo13)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo12)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo11)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo10)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo9)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo8)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo7)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo6)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo5)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.picLogo1)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

    /// <summary>
    /// RefreshTeamList finds these controls through Controls[name], so each control's Name value,
    /// not its field name, must keep the prefix-plus-slot pattern for slots 1 to 25; a renamed
    /// control makes the lookup return null and the cast then fails.
    /// </summary>
    private System.Windows.Forms.Label lblRecord25;
    private System.Windows.Forms.Label lblRecord24;
    private System.Windows.Forms.Label lblRecord23;
    private System.Windows.Forms.Label lblRecord22;
    private System.Windows.Forms.Label lblRecord21;
    private System.Windows.Forms.Label lblRecord20;
    private System.Windows.Forms.Label lblRecord19;
    private System.Windows.Forms.Label lblRecord18;
    private System.Windows.Forms.Label lblRecord17;
    private System.Windows.Forms.Label lblRecord16;
    private System.Windows.Forms.Label lblRecord15;
    private System.Windows.Forms.Label lblRecord14;
    private System.Windows.Forms.Label lblRecord13;
    private System.Windows.Forms.Label lblRecord12;
    private System.Windows.Forms.Label lblRecord11;
    private System.Windows.Forms.Label lblRecord10;
    private System.Windows.Forms.Label lblRecord9;
    private System.Windows.Forms.Label lblRecord8;
    private System.Windows.Forms.Label lblRecord7;
    private System.Windows.Forms.Label lblRecord6;
    private System.Windows.Forms.Label lblRecord5;
    private System.Windows.Forms.Label lblRecord4;
    private System.Windows.Forms.Label lblRecord3;
    private System.Windows.Forms.Label lblRecord2;
    private System.Windows.Forms.Label lblRank25;
    private System.Windows.Forms.Label lblRank24;
    private System.Windows.Forms.Label lblRank23;
    private System.Windows.Forms.Label lblRank22;
    private System.Windows.Forms.Label lblRank21;
    private System.Windows.Forms.Label lblRank20;
    private System.Windows.Forms.Label lblRank19;
    private System.Windows.Forms.Label lblRank18;
    private System.Windows.Forms.Label lblRank17;
    private System.Windows.Forms.Label lblRank16;
    private System.Windows.Forms.Label lblRank15;
    private System.Windows.Forms.Label lblRank14;
    private System.Windows.Forms.Label lblRank13;
    private System.Windows.Forms.Label lblRank12;
    private System.Windows.Forms.Label lblRank11;
    private System.Windows.Forms.Label lblRank10;
    private System.Windows.Forms.Label lblRank9;
    private System.Windows.Forms.Label lblRank8;
    private System.Windows.Forms.Label lblRank7;
    private System.Windows.Forms.Label lblRank6;
    private System.Windows.Forms.Label lblRank5;
    private System.Windows.Forms.Label lblRank4;
    private System.Windows.Forms.Label lblRank3;
    private System.Windows.Forms.Label lblRank2;
    /// <summary>
    /// Logos are 18×18 boxes in stretch mode, so any image size is scaled to fit; TabStop is off,
    /// so these boxes get no keyboard focus and switching teams from the list relies on clicking.
    /// </summary>
    private System.Windows.Forms.PictureBox picLogo25;
    private System.Windows.Forms.PictureBox picLogo24;
    private System.Windows.Forms.PictureBox picLogo23;
    private System.Windows.Forms.PictureBox picLogo22;
    private System.Windows.Forms.PictureBox picLogo21;
    private System.Windows.Forms.PictureBox picLogo20;
    private System.Windows.Forms.PictureBox picLogo19;
    private System.Windows.Forms.PictureBox picLogo18;
    private System.Windows.Forms.PictureBox picLogo17;
    private System.Windows.Forms.PictureBox picLogo16;
    private System.Windows.Forms.PictureBox picLogo15;
    private System.Windows.Forms.PictureBox picLogo14;
    private System.Windows.Forms.PictureBox picLogo13;
    private System.Windows.Forms.PictureBox picLogo12;
    private System.Windows.Forms.PictureBox picLogo11;
    private System.Windows.Forms.PictureBox picLogo10;
    private System.Windows.Forms.PictureBox picLogo9;
    private System.Windows.Forms.PictureBox picLogo8;
    private System.Windows.Forms.PictureBox picLogo7;
    private System.Windows.Forms.PictureBox picLogo6;
    private System.Windows.Forms.PictureBox picLogo5;
    private System.Windows.Forms.PictureBox picLogo4;
    private System.Windows.Forms.PictureBox picLogo3;
    private System.Windows.Forms.PictureBox picLogo2;
    /// <summary>
    /// The slot-1 controls are declared apart from the other groups but are reached through the
    /// same name lookup, so they follow the same naming rule.
    /// </summary>
    private System.Windows.Forms.Label lblRank1;
    private System.Windows.Forms.PictureBox picLogo1;
    private System.Windows.Forms.Label lblRecord1;
}
