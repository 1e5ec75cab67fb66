using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DnD_Initiative
{
    public class frmFight : Form
    {
        private string[] KaempferHP = new string[Kaempfer.kaempferList.Count];

        private List<Kaempfer> kaempfersList = new List<Kaempfer>();

        private int NumberOfTxt;

        private int NumberOfDeletedControls;

        private int KaempfersTurns;

        private IContainer components;

        private TextBox borderU;

        private TextBox borderR;

        private TextBox borderL;

        private TextBox borderO;

        private Label lblName;

        private Label lblHP;

        private Label lblAC;

        private TextBox txtBox;

        public frmFight()
        {
            this.InitializeComponent();
        }

        public void Load_Keaemfers(object sender, EventArgs e)
        {
            this.txtBox.SendToBack();
            for (int i = 0; i < Kaempfer.kaempferList.Count; i++)
            {
                this.kaempfersList.Add(new Kaempfer(Kaempfer.kaempferList[i].name, Kaempfer.kaempferList[i].initiative, Kaempfer.kaempferList[i].HP, Kaempfer.kaempferList[i].AC));
                TextBox textBox = new TextBox();
                TextBox textBox2 = new TextBox();
                TextBox textBox3 = new TextBox();
                Button button = new Button();
                base.Size = new System.Drawing.Size(445, 130 + i * 60);
                textBox.Name = "txtKaempfer" + i;
                textBox.Text = this.kaempfersList[i].name;
                textBox.Multiline = true;
                textBox.Enabled = false;
                textBox.Size = new System.Drawing.Size(175, 55);
                textBox.Location = new System.Drawing.Point(5, 25 + i * 60);
                textBox.Font = new System.Drawing.Font("Serif", 15f);
                textBox.TextAlign = HorizontalAlignment.Center;
                textBox2.Name = "txtHP" + i;
                textBox2.Text = this.kaempfersList[i].HP.ToString();
                textBox2.Size = new System.Drawing.Size(85, 48);
                textBox2.Location = new System.Drawing.Point(185, 25 + i * 60);
                textBox2.Font = new System.Drawing.Font("Serif", 22f);
                textBox2.TextAlign = HorizontalAlignment.Center;
                textBox2.TextChanged += this.txtHP_Text_Changed;
                textBox3.Name = "txtAC" + i;
                textBox3.Text = this.kaempfersList[i].AC.ToString();
                textBox3.Size = new System.Drawing.Size(85, 48);
                textBox3.Location = new System.Drawing.Point(280, 25 + i * 60);
                textBox3.Font = new System.Drawing.Font("Serif", 22f);
                textBox3.TextAlign = HorizontalAlignment.Center;
                textBox3.TextChanged += this.txtAC_Text_Changed;
                button.Name = "btnKaempfer" + i;
                button.Text = "X";
                button.Size = new System.Drawing.Size(30, 48);
                button.Location = new System.Drawing.Point(385, 25 + i * 60);
                button.Click += this.btn_Click;
                this.NumberOfTxt++;
                base.Controls.Add(textBox);
                base.Controls.Add(textBox2);
                base.Controls.Add(textBox3);
                base.Controls.Add(button);
            }
        }

        private void btn_Click(object sender, EventArgs e)
        {
            string txtButtonNr = ((Button)sender).Name.Substring(11);
            int place = (((Button)sender).Location.Y - 25) / 60;
            // Mono leaves the keys with a removed control that has the focus, so the frame takes it first.
            this.borderO.Focus();
            bool deleted = false;
            for (int i = 0; i < this.NumberOfTxt; i++)
            {
                if (i.ToString() == txtButtonNr)
                {
                    base.Controls["txtKaempfer" + i].Dispose();
                    base.Controls["txtHP" + i].Dispose();
                    base.Controls["txtAC" + i].Dispose();
                    base.Controls["btnKaempfer" + i].Dispose();
                    deleted = true;
                    this.NumberOfDeletedControls++;
                    if (place == this.KaempfersTurns && this.KaempfersTurns == this.NumberOfTxt - this.NumberOfDeletedControls)
                    {
                        this.borderO.Location = new System.Drawing.Point(this.borderO.Location.X, this.borderO.Location.Y - (this.NumberOfTxt - this.NumberOfDeletedControls) * 60);
                        this.borderR.Location = new System.Drawing.Point(this.borderR.Location.X, this.borderR.Location.Y - (this.NumberOfTxt - this.NumberOfDeletedControls) * 60);
                        this.borderL.Location = new System.Drawing.Point(this.borderL.Location.X, this.borderL.Location.Y - (this.NumberOfTxt - this.NumberOfDeletedControls) * 60);
                        this.borderU.Location = new System.Drawing.Point(this.borderU.Location.X, this.borderU.Location.Y - (this.NumberOfTxt - this.NumberOfDeletedControls) * 60);
                        this.KaempfersTurns = 0;
                    }
                    else if (place <= this.KaempfersTurns && this.KaempfersTurns != 0)
                    {
                        this.borderO.Location = new System.Drawing.Point(this.borderO.Location.X, this.borderO.Location.Y - 60);
                        this.borderR.Location = new System.Drawing.Point(this.borderR.Location.X, this.borderR.Location.Y - 60);
                        this.borderL.Location = new System.Drawing.Point(this.borderL.Location.X, this.borderL.Location.Y - 60);
                        this.borderU.Location = new System.Drawing.Point(this.borderU.Location.X, this.borderU.Location.Y - 60);
                        this.KaempfersTurns--;
                    }
                }
                if (deleted && i > Convert.ToInt32(txtButtonNr) && base.Controls.ContainsKey("txtKaempfer" + i))
                {
                    this.updateFight(i);
                }
                if (this.NumberOfDeletedControls == this.NumberOfTxt - 1)
                {
                    base.Controls.RemoveByKey("borderO");
                    base.Controls.RemoveByKey("borderL");
                    base.Controls.RemoveByKey("borderR");
                    base.Controls.RemoveByKey("borderU");
                }
            }
        }

        private void updateFight(int ctrlNumber)
        {
            int y = base.Controls["btnKaempfer" + ctrlNumber].Location.Y - 60;
            base.Controls["txtKaempfer" + ctrlNumber].Dispose();
            base.Controls["txtHP" + ctrlNumber].Dispose();
            base.Controls["txtAC" + ctrlNumber].Dispose();
            base.Controls["btnKaempfer" + ctrlNumber].Dispose();
            if (this.NumberOfDeletedControls != this.NumberOfTxt)
            {
                TextBox textBox = new TextBox();
                TextBox textBox2 = new TextBox();
                TextBox textBox3 = new TextBox();
                Button button = new Button();
                textBox.Name = "txtKaempfer" + ctrlNumber;
                textBox.Text = this.kaempfersList[ctrlNumber].name;
                textBox.Multiline = true;
                textBox.Enabled = false;
                textBox.Size = new System.Drawing.Size(175, 55);
                textBox.Location = new System.Drawing.Point(5, y);
                textBox.Font = new System.Drawing.Font("Serif", 15f);
                textBox.TextAlign = HorizontalAlignment.Center;
                textBox2.Name = "txtHP" + ctrlNumber;
                textBox2.Text = this.kaempfersList[ctrlNumber].HP.ToString();
                textBox2.Size = new System.Drawing.Size(85, 48);
                textBox2.Location = new System.Drawing.Point(185, y);
                textBox2.Font = new System.Drawing.Font("Serif", 22f);
                textBox2.TextAlign = HorizontalAlignment.Center;
                textBox2.TextChanged += this.txtHP_Text_Changed;
                textBox3.Name = "txtAC" + ctrlNumber;
                textBox3.Text = this.kaempfersList[ctrlNumber].AC.ToString();
                textBox3.Size = new System.Drawing.Size(85, 48);
                textBox3.Location = new System.Drawing.Point(280, y);
                textBox3.Font = new System.Drawing.Font("Serif", 22f);
                textBox3.TextAlign = HorizontalAlignment.Center;
                textBox3.TextChanged += this.txtAC_Text_Changed;
                button.Name = "btnKaempfer" + ctrlNumber;
                button.Text = "X";
                button.Size = new System.Drawing.Size(30, 48);
                button.Location = new System.Drawing.Point(385, y);
                button.Click += this.btn_Click;
                base.Controls.Add(textBox);
                base.Controls.Add(textBox2);
                base.Controls.Add(textBox3);
                base.Controls.Add(button);
            }
        }

        private void KeyDown_Keamfers(object sender, KeyEventArgs e)
        {
            int lastPlace = this.NumberOfTxt - this.NumberOfDeletedControls - 1;
            if (e.KeyCode == Keys.Down)
            {
                if (this.KaempfersTurns < lastPlace)
                {
                    this.borderO.Location = new System.Drawing.Point(this.borderO.Location.X, this.borderO.Location.Y + 60);
                    this.borderR.Location = new System.Drawing.Point(this.borderR.Location.X, this.borderR.Location.Y + 60);
                    this.borderL.Location = new System.Drawing.Point(this.borderL.Location.X, this.borderL.Location.Y + 60);
                    this.borderU.Location = new System.Drawing.Point(this.borderU.Location.X, this.borderU.Location.Y + 60);
                    this.KaempfersTurns++;
                }
                else
                {
                    this.borderO.Location = new System.Drawing.Point(this.borderO.Location.X, this.borderO.Location.Y - lastPlace * 60);
                    this.borderR.Location = new System.Drawing.Point(this.borderR.Location.X, this.borderR.Location.Y - lastPlace * 60);
                    this.borderL.Location = new System.Drawing.Point(this.borderL.Location.X, this.borderL.Location.Y - lastPlace * 60);
                    this.borderU.Location = new System.Drawing.Point(this.borderU.Location.X, this.borderU.Location.Y - lastPlace * 60);
                    this.KaempfersTurns = 0;
                }
            }
        }

        private void FormClosed_Kaempfers(object sender, FormClosedEventArgs e)
        {
            this.kaempfersList.Clear();
            Kaempfer.kaempferList.Clear();
        }

        private void txtHP_Text_Changed(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string txtHPNr = textBox.Name.Substring(5);
            for (int i = 0; i < this.kaempfersList.Count; i++)
            {
                if (i.ToString() == txtHPNr)
                {
                    if (textBox.Text == "")
                    {
                        this.kaempfersList[i].HP = 0;
                    }
                    else
                    {
                        int value;
                        if (int.TryParse(textBox.Text, out value))
                        {
                            this.kaempfersList[i].HP = value;
                        }
                    }
                }
            }
        }

        private void txtAC_Text_Changed(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            string txtACNr = textBox.Name.Substring(5);
            for (int i = 0; i < this.kaempfersList.Count; i++)
            {
                if (i.ToString() == txtACNr)
                {
                    if (textBox.Text == "")
                    {
                        this.kaempfersList[i].AC = 0;
                    }
                    else
                    {
                        int value;
                        if (int.TryParse(textBox.Text, out value))
                        {
                            this.kaempfersList[i].AC = value;
                        }
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFight));
            this.borderU = new System.Windows.Forms.TextBox();
            this.borderR = new System.Windows.Forms.TextBox();
            this.borderL = new System.Windows.Forms.TextBox();
            this.borderO = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.lblHP = new System.Windows.Forms.Label();
            this.lblAC = new System.Windows.Forms.Label();
            this.txtBox = new System.Windows.Forms.TextBox();
            base.SuspendLayout();
            this.borderU.BackColor = System.Drawing.SystemColors.HotTrack;
            this.borderU.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.borderU.Location = new System.Drawing.Point(2, 80);
            this.borderU.Multiline = true;
            this.borderU.Name = "borderU";
            this.borderU.Size = new System.Drawing.Size(178, 4);
            this.borderU.TabIndex = 2;
            this.borderR.BackColor = System.Drawing.SystemColors.HotTrack;
            this.borderR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.borderR.Location = new System.Drawing.Point(176, 25);
            this.borderR.Multiline = true;
            this.borderR.Name = "borderR";
            this.borderR.Size = new System.Drawing.Size(4, 58);
            this.borderR.TabIndex = 3;
            this.borderL.BackColor = System.Drawing.SystemColors.HotTrack;
            this.borderL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.borderL.Location = new System.Drawing.Point(2, 25);
            this.borderL.Multiline = true;
            this.borderL.Name = "borderL";
            this.borderL.Size = new System.Drawing.Size(4, 58);
            this.borderL.TabIndex = 4;
            this.borderO.BackColor = System.Drawing.SystemColors.HotTrack;
            this.borderO.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.borderO.Location = new System.Drawing.Point(2, 22);
            this.borderO.Multiline = true;
            this.borderO.Name = "borderO";
            this.borderO.Size = new System.Drawing.Size(178, 4);
            this.borderO.TabIndex = 0;
            this.lblName.AutoSize = true;
            this.lblName.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblName.Location = new System.Drawing.Point(3, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(45, 16);
            this.lblName.TabIndex = 5;
            this.lblName.Text = "Name";
            this.lblHP.AutoSize = true;
            this.lblHP.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblHP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblHP.Location = new System.Drawing.Point(185, 3);
            this.lblHP.Name = "lblHP";
            this.lblHP.Size = new System.Drawing.Size(27, 16);
            this.lblHP.TabIndex = 6;
            this.lblHP.Text = "HP";
            this.lblAC.AutoSize = true;
            this.lblAC.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblAC.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblAC.Location = new System.Drawing.Point(280, 3);
            this.lblAC.Name = "lblAC";
            this.lblAC.Size = new System.Drawing.Size(26, 16);
            this.lblAC.TabIndex = 7;
            this.lblAC.Text = "AC";
            this.txtBox.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.txtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBox.Enabled = false;
            this.txtBox.Location = new System.Drawing.Point(-4, -5);
            this.txtBox.Multiline = true;
            this.txtBox.Name = "txtBox";
            this.txtBox.Size = new System.Drawing.Size(445, 25);
            this.txtBox.TabIndex = 8;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(342, 59);
            base.Controls.Add(this.txtBox);
            base.Controls.Add(this.lblAC);
            base.Controls.Add(this.lblHP);
            base.Controls.Add(this.lblName);
            base.Controls.Add(this.borderL);
            base.Controls.Add(this.borderR);
            base.Controls.Add(this.borderU);
            base.Controls.Add(this.borderO);
            base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.KeyPreview = true;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmFight";
            base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kampf";
            base.FormClosed += this.FormClosed_Kaempfers;
            base.Load += this.Load_Keaemfers;
            base.KeyDown += this.KeyDown_Keamfers;
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
