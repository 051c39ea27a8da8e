using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace Raylib.UI.Controls
{
	/// <summary>
	/// ÌatentionLe contrÕle permet de saisir une adresse IP, si Ó est le contrÕle actif seul les touche 0 a 9 peuvwnt Õtre enter.
	/// La saisie s'Õffectue Á l'aide du clavier ou de las souris (ainsi les flÀches du clavier permet de se dÕplacer).
	/// L'entrÕe sortie du contrÕle s'Õffectue Á l'aide de la propriÕtÕ Focus
	/// </summary> 
	public class IpTextBox : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		internal System.Windows.Forms.TextBox tb0;
		internal System.Windows.Forms.Label lb0;
		internal System.Windows.Forms.TextBox tb1;
		internal System.Windows.Forms.Label lb1;
		internal System.Windows.Forms.TextBox tb2;
		internal System.Windows.Forms.Label lb2;
		internal System.Windows.Forms.TextBox tb3;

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
			this.tb0 = new System.Windows.Forms.TextBox();
			this.lb0 = new System.Windows.Forms.Label();
			this.tb1 = new System.Windows.Forms.TextBox();
			this.lb1 = new System.Windows.Forms.Label();
			this.tb2 = new System.Windows.Forms.TextBox();
			this.lb2 = new System.Windows.Forms.Label();
			this.tb3 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();

			this.tb0.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tb0.Location = new System.Drawing.Point(3, 3);
			this.tb0.Margin = new System.Windows.Forms.Padding(0);
			this.tb0.Name = "tb0";
			this.tb0.Size = new System.Drawing.Size(26, 13);
			this.tb0.TabIndex = 0;
			this.tb0.Tag = "0";
			this.tb0.Text = "255";
			this.tb0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.lb0.AutoSize = true;
			this.lb0.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.lb0.Location = new System.Drawing.Point(28, 3);
			this.lb0.Name = "lb0";
			this.lb0.Size = new System.Drawing.Size(10, 13);
			this.lb0.TabIndex = 1;
			this.lb0.Tag = "0";
			this.lb0.Text = ".";

			this.tb1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tb1.Location = new System.Drawing.Point(35, 3);
			this.tb1.Margin = new System.Windows.Forms.Padding(0);
			this.tb1.Name = "tb1";
			this.tb1.Size = new System.Drawing.Size(26, 13);
			this.tb1.TabIndex = 2;
			this.tb1.Tag = "1";
			this.tb1.Text = "255";
			this.tb1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.lb1.AutoSize = true;
			this.lb1.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.lb1.Location = new System.Drawing.Point(60, 3);
			this.lb1.Name = "lb1";
			this.lb1.Size = new System.Drawing.Size(10, 13);
			this.lb1.TabIndex = 3;
			this.lb1.Tag = "1";
			this.lb1.Text = ".";

			this.tb2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tb2.Location = new System.Drawing.Point(67, 3);
			this.tb2.Margin = new System.Windows.Forms.Padding(0);
			this.tb2.Name = "tb2";
			this.tb2.Size = new System.Drawing.Size(26, 13);
			this.tb2.TabIndex = 4;
			this.tb2.Tag = "2";
			this.tb2.Text = "255";
			this.tb2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.lb2.AutoSize = true;
			this.lb2.Cursor = System.Windows.Forms.Cursors.IBeam;
			this.lb2.Location = new System.Drawing.Point(92, 3);
			this.lb2.Name = "lb2";
			this.lb2.Size = new System.Drawing.Size(10, 13);
			this.lb2.TabIndex = 5;
			this.lb2.Tag = "2";
			this.lb2.Text = ".";

			this.tb3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.tb3.Location = new System.Drawing.Point(99, 3);
			this.tb3.Margin = new System.Windows.Forms.Padding(0);
			this.tb3.Name = "tb3";
			this.tb3.Size = new System.Drawing.Size(26, 13);
			this.tb3.TabIndex = 6;
			this.tb3.Tag = "3";
			this.tb3.Text = "255";
			this.tb3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.tb3);
			this.Controls.Add(this.lb2);
			this.Controls.Add(this.tb2);
			this.Controls.Add(this.lb1);
			this.Controls.Add(this.tb1);
			this.Controls.Add(this.lb0);
			this.Controls.Add(this.tb0);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			this.Name = "IpTextBox";
			this.Size = new System.Drawing.Size(132, 22);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private TextBox[] tb = new TextBox[4];

		/// <summary>
		/// Constructeur par dÕfaut
		/// </summary>
		public IpTextBox()
		{
			InitializeComponent();

			// tb maps index to box so the key handlers can reach the neighbour at index - 1 or
			// index + 1.
			tb[0] = tb0;
			tb[1] = tb1;
			tb[2] = tb2;
			tb[3] = tb3;

			// The designer set Tag to the strings "0".."3"; these overwrite them with boxed ints,
			// because tb_KeyDown and tb_KeyPress unbox Tag with (int) and a string there would
			// throw.
			tb0.Tag = 0;
			tb1.Tag = 1;
			tb2.Tag = 2;
			tb3.Tag = 3;
			// Each dot label carries the box to its left in Tag, so a click on the dot focuses
			// that box in lb_MouseDown.
			lb0.Tag = tb0;
			lb1.Tag = tb1;
			lb2.Tag = tb2;

			// Evenement unique pour le redimensionnement du contrÕle
			tb3.Resize += new System.EventHandler(this.tb3_Resize);
			// Evenement concernant les boites de textes
			tb0.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
			tb1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
			tb2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
			tb3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_KeyDown);
			tb0.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			tb1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			tb2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			tb3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
			tb0.TextChanged += new System.EventHandler(this.tb_TextChanged);
			tb1.TextChanged += new System.EventHandler(this.tb_TextChanged);
			tb2.TextChanged += new System.EventHandler(this.tb_TextChanged);
			tb3.TextChanged += new System.EventHandler(this.tb_TextChanged);
			// Evenement concernant les labels
			lb0.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
			lb1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
			lb2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_MouseDown);
		}

		/// <summary>
		/// Evenement dÕclenchÕ lors de l'appui d'un bouton de la souris sur les labels, correspond au dÕplacement sur la partie haute du contrÕle
		/// </summary>
		/// <param name="sender">correspond au label avec .tag conteant les datas de la boite texte correspondante</param>
		/// <param name="e"></param>
		private void lb_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			(((sender as Label).Tag) as TextBox).Focus();
		}

		private void tb3_Resize(object sender, System.EventArgs e)
		{
			AdjusSize();
		}

		protected override void InitLayout()
		{
			base.InitLayout();
			AdjusSize();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Rectangle rect = this.ClientRectangle;
			// The rectangle is shrunk by one pixel so its right and bottom edges fall inside the
			// client area.
			rect.Width -= 1;
			rect.Height -= 1;
			using (Pen pen = new Pen(Color.FromKnownColor(KnownColor.InactiveCaption)))
				e.Graphics.DrawRectangle(pen, rect);
		}

		/// <summary>
		/// Fonction qui permet de redimensionner le contrÕle lorsque l'on bouge Á l'aide de la souris le contrÕle
		/// </summary>
		private void AdjusSize()
		{
			// Size follows the last box plus a 4 pixel margin: with tb3 at 99 and 26 wide the
			// control is 129 wide.
			this.Width=tb3.Left + tb3.Width + 4;
			this.Height = tb0.Top + tb0.Height + 4;
		}

		/// <summary>
		/// Evenement gÕrant les appuis des touches flÀches de direction pour changer de boite txt
		/// </summary>
		/// <param name="sender">correspond Á la boite texte</param>
		/// <param name="e"></param>
		private void tb_KeyDown(System.Object sender, System.Windows.Forms.KeyEventArgs e)
		{
			int index = (int)(sender as TextBox).Tag;
			switch (e.KeyCode)
			{
				// DÕplacement Á gauche
				case Keys.Left:
					// Up and Left leave the box only when the caret is at position 0; otherwise
					// the key moves the caret inside the box as usual.
					if (index > 0 && tb[index].SelectionStart == 0)
					{
						tb[index - 1].Focus();
						tb[index - 1].SelectionStart = tb[index - 1].Text.Length;
						tb[index - 1].SelectionLength = 0;
						e.Handled = true;
					}
					break;
				case Keys.Up:
					// DÕplacement vers le haut
					if (index > 0 && tb[index].SelectionStart == 0)
					{
						tb[index - 1].Focus();
						tb[index - 1].SelectionStart = tb[index - 1].Text.Length;
						tb[index - 1].SelectionLength = 0;
						e.Handled = true;
					}
					break;

				case Keys.Right:
					// DÕplacement Á droite
					if (index < 3 && tb[index].SelectionStart == tb[index].Text.Length)
					{
						tb[index + 1].Focus();
						tb[index+1].SelectionStart = 0;
						tb[index+1].SelectionLength = 0;
						e.Handled = true;
					}
					break;

				case Keys.Down:
					// DÕplacement vers le has
					if (index < 3 && tb[index].SelectionStart == tb[index].Text.Length)
					{
						tb[index + 1].Focus();
						tb[index+1].SelectionStart = 0;
						tb[index+1].SelectionLength = 0;
						e.Handled = true;
					}
					break;
			}
		}

		/// <summary>
		/// Evenement dÕclenchÕ lors de la frappe d'une touche au clavier, seul les chiffres de 0 Á 9 sont autorisÕs.
		/// Des dÕplacements sont effectuÕs lorsque l'on ÕcrÕt les IP , un dÕcalage est effectuÕ lors de l'ÕcrÕture lorsque l'on Õcrase un chiffre
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tb_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Raises the control's own KeyPress first, so a form handler sees the raw character
			// before it is filtered or set to '\0'.
			this.OnKeyPress(e);

			int index = (int)(sender as TextBox).Tag;
			// Exclusion de tous les touches sauf les chiffres et le retour arriÒre
			if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
			{
				e.KeyChar = '\0';
			}
			// Automatisation du dÕplacement dans la zone texte
			if (e.KeyChar >= '0' && e.KeyChar <= '9')
			{
				// Focus moves when the box already holds two digits, before the third is typed, so
				// the third digit lands in the next box. Typing 1,9,2 in box 0 leaves "19" there
				// and "2" in box 1.
				if (tb[index].Text.Length == 2 && index < 3)
				{
					tb[index + 1].Focus();
				}
				// The last box has no next box to spill into, so a fourth digit is dropped unless
				// text is selected to overwrite it.
				if (index == 3 && tb[index].SelectionLength == 0 && tb[index].Text.Length == 3)
				{
					e.KeyChar = '\0';
				}
			}
		}

		/// <summary>
		/// Evenement contrÙlant la raisabilitÕ de chaque nombre pour ne pas d'passer 255
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tb_TextChanged(object sender, System.EventArgs e)
		{
			TextBox s = sender as TextBox;
			// Clearing a box writes "0", which raises TextChanged again; that second pass then
			// sees "0" and parses it.
			if (s.Text == "")
			{
				s.Text = "0";
			}
			// Text is digits only by way of the key filter; pasted text that is no number is out
			// of range too.
			int v;

			if (!Int32.TryParse(s.Text, out v) || v < 0 || v > 255)
			{
				System.Windows.Forms.MessageBox.Show(String.Format(Msg.VALUE_OUT_OF_RANGE, s.Text));
				// Writing "255" and selecting all three characters lets the next digit replace it
				// whole.
				s.Text = "255";
				s.SelectionStart = 0;
				s.SelectionLength = 3;
				s.Focus();
			}
		}

		[Browsable(true), Description("The IP address with the format 255.255.255.255")]
		public string Text
		{
			get
			{
				return String.Format("{0}.{1}.{2}.{3}", tb0.Text, tb1.Text, tb2.Text, tb3.Text);
			}
			set
			{
				// Input that is empty, null or not exactly four dot-separated parts leaves every
				// box unchanged.
				if (value != "" && value != null)
				{
					string[] s = value.Split('.');
					if (s.Length == 4)
					{
						for (int i = 0; i < 4; i++)
						{
							try
							{
								int v = Convert.ToInt32(s[i]);
								// A numeric part outside 0 to 255 is skipped and the box keeps its
								// old text, while a part that fails to parse sets the box to "0".
								if (v >= 0 && v < 256)
								{
									tb[i].Text = s[i];
								}
							}
							catch
							{
								tb[i].Text = "0";
							}
						}
					}
				}
			}
		}
	}
}
