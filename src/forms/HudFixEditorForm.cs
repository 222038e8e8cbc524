/*
 * Interactive editor for marking rectangular areas on a screenshot and saving them as
 * source/destination pairs. show() scales the supplied bitmap to fit the panel and resets the
 * state machine. Left clicks on the panel then walk EDIT_STATE from SET_ORIGIN through SET_SIZE
 * and SET_DEST to FINISH, while mouse moves update the rectangle in progress and repaint. FINISH
 * stores the pair in finishedHudRects, plus a copy shifted by half the panel width when Stereo is
 * checked, and loops back to SET_ORIGIN. Save writes every stored pair as fractions of the panel
 * size, Undo drops the last one, and resizing the form scales all pairs with the panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;
using Point = System.Drawing.Point;

namespace tgui.forms {
    public class HudFixEditorForm : Form {
        /// <summary>
        /// Steps of marking one area; the declaration order matters because bmpPanel_Paint compares
        /// states with &gt;.
        /// </summary>
        private enum EDIT_STATE {
            SET_ORIGIN,
            SET_SIZE,
            SET_DEST,
            FINISH
        };

        private Graphics panelG;
        private EDIT_STATE state;
        /// <summary>
        /// Area being marked now; it is replaced by a fresh instance each time one is finished, so
        /// stored entries are never shared with it.
        /// </summary>
        private HudRect rect = new HudRect();
        private Pen srcPen = new Pen(Color.Green, 5);
        private Pen dstPen = new Pen(Color.Black, 5);
        private Bitmap bmp;
        /// <summary>
        /// Completed areas in panel pixel coordinates, in the order added; Undo removes from the
        /// end.
        /// </summary>
        private List<HudRect> finishedHudRects = new List<HudRect>();
        private MainForm mainForm;
        private Bitmap original;

        private class HudRect {
            internal Rectangle srcRect = new Rectangle();
            internal Rectangle dstRect = new Rectangle();

            /// <summary>
            /// Multiplies position and size of both rectangles by the given factors and rounds to
            /// whole pixels, e.g. X 100 with sx 1.5 becomes 150.
            /// </summary>
            internal void scale(float sx, float sy) {
                srcRect = Rectangle.Round(new RectangleF(srcRect.X * sx, srcRect.Y * sy, srcRect.Width * sx, srcRect.Height * sy));
                dstRect = Rectangle.Round(new RectangleF(dstRect.X * sx, dstRect.Y * sy, dstRect.Width * sx, dstRect.Height * sy));
            }
        }

        private IContainer components;
        private Panel bmpPanel;
        private Label hintLabel;
        private Button saveButton;
        private CheckBox stereoCheckBox;
        private Button undoButton;

        public HudFixEditorForm() {
            InitializeComponent();
            // Starts the clock that HudFixEditorForm_SizeChanged checks before handling a resize.
            resizeElapsed.Restart();
        }

        /// <summary>
        /// Shrinks the image to fit inside the panel's current size while keeping its aspect ratio.
        /// For example, 1920x1080 in a 640x360 panel gives a = 0.5625; 640*0.5625 = 360 is not
        /// above 360, so the result is 640x360. When scaling happens the caller's bitmap is
        /// disposed; otherwise it is used directly, and a square image is never scaled. The panel
        /// is then resized to the image, so panel pixels and image pixels match. Pass show=false to
        /// prepare the form without displaying it.
        /// </summary>
        public void show(Bitmap original, MainForm mainForm, bool show = true) {
            this.original = new Bitmap(original);
            Bitmap bmp2;
            if (original.Height > original.Width) {
                float a = (float)original.Width / (float)original.Height;
                bmp2 = original;
                if (original.Height > bmpPanel.Height) {
                    // Fitting to the panel height would make the image wider than the panel, so
                    // the width becomes the limit.
                    if (bmpPanel.Height * a > bmpPanel.Width) {
                        bmp2 = new Bitmap(original, bmpPanel.Width, (int)(bmpPanel.Width / a));
                    } else {
                        bmp2 = new Bitmap(original, (int)(bmpPanel.Height * a), bmpPanel.Height);
                    }

                    original.Dispose();
                }
            } else if (original.Width > original.Height) {
                float a = (float)original.Height / (float)original.Width;
                bmp2 = original;
                if (original.Width > bmpPanel.Width) {
                    if (bmpPanel.Width * a > bmpPanel.Height) {
                        bmp2 = new Bitmap(original, (int)(bmpPanel.Height / a), bmpPanel.Height);
                    } else {
                        bmp2 = new Bitmap(original, bmpPanel.Width, (int)(bmpPanel.Width * a));
                    }

                    original.Dispose();
                }
            } else {
                bmp2 = original;
            }

            bmp = bmp2;
            bmpPanel.Width = bmp.Width;
            bmpPanel.Height = bmp.Height;
            setState(EDIT_STATE.SET_ORIGIN);
            // Subscribed here rather than in InitializeComponent, so the handler only runs once
            // bmp is set.
            bmpPanel.Paint += bmpPanel_Paint;

            panelG = bmpPanel.CreateGraphics();
            saveButton.Enabled = false;
            this.mainForm = mainForm;

            if (show) {
                Show(mainForm);
            }
        }

        private void bmpPanel_Paint(object sender, PaintEventArgs e) {
            e.Graphics.DrawImage(bmp, 0, 0, bmpPanel.Width, bmpPanel.Height);
            foreach (HudRect r in finishedHudRects) {
                e.Graphics.DrawRectangle(srcPen, r.srcRect);
                e.Graphics.DrawRectangle(dstPen, r.dstRect);
            }

            // A source rectangle exists from SET_SIZE on and a destination from SET_DEST on;
            // FINISH never stays active because setState returns straight to SET_ORIGIN.
            if (state > EDIT_STATE.SET_ORIGIN) {
                e.Graphics.DrawRectangle(srcPen, rect.srcRect);
            }

            if (state > EDIT_STATE.SET_SIZE) {
                e.Graphics.DrawRectangle(dstPen, rect.dstRect);
            }
        }

        private void bmpPanel_MouseClick(object sender, MouseEventArgs e) {
            if (e.Button != MouseButtons.Left) {
                return;
            }

            switch (state) {
                    case EDIT_STATE.SET_ORIGIN:
                        rect.srcRect.X = e.X;
                        rect.srcRect.Y = e.Y;
                        setState(EDIT_STATE.SET_SIZE);
                        break;
                    // The second click fixes the source size from the last mouse move and starts
                    // the destination at the click point with the same size.
                    case EDIT_STATE.SET_SIZE:
                        rect.dstRect.X = e.X;
                        rect.dstRect.Y = e.Y;
                        rect.dstRect.Width = rect.srcRect.Width;
                        rect.dstRect.Height = rect.srcRect.Height;
                        setState(EDIT_STATE.SET_DEST);
                        break;
                    case EDIT_STATE.SET_DEST:
                        rect.dstRect.X = e.X;
                        rect.dstRect.Y = e.Y;
                        setState(EDIT_STATE.FINISH);
                        break;
            }
        }
        
        int prevX, prevY;
        private void bmpPanel_MouseMove(object sender, MouseEventArgs e) {
            switch (state) {
                    case EDIT_STATE.SET_SIZE:
                        // The size follows the cursor and becomes negative when the cursor is left
                        // of or above the origin.
                        rect.srcRect.Width = e.X - rect.srcRect.X;
                        rect.srcRect.Height = e.Y - rect.srcRect.Y;
                        bmpPanel.Invalidate();
                        break;
                    case EDIT_STATE.SET_DEST:
                        // Right-button drag resizes symmetrically. Moving the mouse from X 100 to
                        // 90 gives dx 10, so X grows by 10 and Width shrinks by 20, keeping the
                        // centre; moving right grows it. Each change is skipped if it would put
                        // the edge at 0 or below, or make the size reach the panel size.
                        if (e.Button == MouseButtons.Right) {
                            int dx = prevX - e.X;
                            int dy = prevY - e.Y;
                            if(rect.dstRect.X + dx > 0)
                                rect.dstRect.X += dx;
                            if(rect.dstRect.Y + dy > 0)
                                rect.dstRect.Y += dy;
                            if(rect.dstRect.Width - dx*2 < bmpPanel.Width)
                                rect.dstRect.Width -= dx*2;
                            if(rect.dstRect.Height - dy*2 < bmpPanel.Height)
                                rect.dstRect.Height -= dy*2;
                        } else {
                            rect.dstRect.X = e.X;
                            rect.dstRect.Y = e.Y;
                        }

                        // Remembered for the next move's delta; plain moves update it too, so a
                        // right-drag starts from the current position.
                        prevX = e.X;
                        prevY = e.Y;
                
                        bmpPanel.Invalidate();
                        break;
            }
        }

        private void setState(EDIT_STATE s) {
            state = s;
            switch (state) {
                    case EDIT_STATE.SET_ORIGIN:
                        hintLabel.Text = "Click source point";
                        break;
                    case EDIT_STATE.SET_SIZE:
                        hintLabel.Text = "Move to define area size. Left-click to continue";
                        break;
                    case EDIT_STATE.SET_DEST:
                        hintLabel.Text = "Left-Click to set destination point, Right-click to resize";
                        break;
                    case EDIT_STATE.FINISH:
                        // Stereo adds a copy of both rectangles shifted right by half the panel
                        // width, but only when both copies end inside the panel. If either does
                        // not fit, neither the copy nor the marked area itself is stored.
                        bool couldNotAddPair = false;
                        if (stereoCheckBox.Checked) {
                            var r2 = new HudRect();
                            if (rect.srcRect.X + bmpPanel.Width / 2 + rect.srcRect.Width < bmpPanel.Width &&
                                rect.dstRect.X + bmpPanel.Width / 2 + rect.dstRect.Width < bmpPanel.Width) {
                                r2.srcRect.X = rect.srcRect.X + bmpPanel.Width / 2;
                                r2.srcRect.Y = rect.srcRect.Y;
                                r2.srcRect.Width = rect.srcRect.Width;
                                r2.srcRect.Height = rect.srcRect.Height;
                                r2.dstRect.X = rect.dstRect.X + bmpPanel.Width / 2;
                                r2.dstRect.Y = rect.dstRect.Y;
                                r2.dstRect.Width = rect.dstRect.Width;
                                r2.dstRect.Height = rect.dstRect.Height;
                                finishedHudRects.Add(r2);
                            } else {
                                couldNotAddPair = true;
                            }
                        }
                        if (!couldNotAddPair) {
                            // Added after the stereo copy, so one Undo removes this area and
                            // leaves its copy.
                            finishedHudRects.Add(rect);
                            undoButton.Enabled = true;
                        }

                        rect = new HudRect();
                        // The recursive call sets the first step's hint, which the lines below
                        // then overwrite.
                        setState(EDIT_STATE.SET_ORIGIN);
                        if (couldNotAddPair) {
                            hintLabel.Text = "Could not add stereo right Hud area (out of range), skipping";
                        } else {
                            hintLabel.Text = "Add more areas or save and finish";
                        }

                        bmpPanel.Invalidate();
                        saveButton.Enabled = true;
                        break;
            }
        }

        private void saveButton_Click(object sender, EventArgs e) {
            InputDialogForm inputDialog = new InputDialogForm();
            DialogResult dlgResult = inputDialog.showDialog("Enter the name for this hud fix profile");
            if (dlgResult == DialogResult.OK && !String.IsNullOrWhiteSpace(inputDialog.TextBox.Text)) {
                string aspectRatio = "";
                // The suffix is chosen from the panel ratio within 0.1, later checks win, and no
                // match leaves it empty; e.g. 640x360 gives 1.78 and "_169".
                float imgRatio = (float) bmpPanel.Width/bmpPanel.Height;
                if (Math.Abs(imgRatio - (float) 4/3) < 0.1) {
                    aspectRatio = "_43";
                }
                if (Math.Abs(imgRatio - (float) 16/9) < 0.1) {
                    aspectRatio = "_169";
                }
                if (Math.Abs(imgRatio - (float) 8 / 9) < 0.1) {
                    aspectRatio = "_89";
                }
                // Name and suffix are joined with a space, giving e.g. "name _169.hud", and the
                // file goes into a subfolder of the user's Personal folder.
                string filename = inputDialog.TextBox.Text + " " + aspectRatio + ".hud";
                try {
                    string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "TrinusVR", filename);
                    FileInfo fileInfo = new FileInfo(path);
                    if (!fileInfo.Directory.Exists) {
                        fileInfo.Directory.Create();
                    }
                    if (new FileInfo(path).Directory.Exists) {
                        using StreamWriter writer = new StreamWriter(path);
                        foreach (HudRect r in finishedHudRects) {
                            // Each area becomes one JSON array line of eight fractions of the
                            // panel size: source X, Y, width and height, then the same for the
                            // destination. X 64 on a 640 panel is stored as 0.1, so the file does
                            // not depend on the panel size.
                            float[] data = new[] { 
                                (float) r.srcRect.X / bmpPanel.Width, (float) r.srcRect.Y / bmpPanel.Height, (float) r.srcRect.Width / bmpPanel.Width, (float) r.srcRect.Height / bmpPanel.Height,
                                (float) r.dstRect.X / bmpPanel.Width, (float) r.dstRect.Y / bmpPanel.Height, (float) r.dstRect.Width / bmpPanel.Width, (float) r.dstRect.Height / bmpPanel.Height
                            };
                            var text = JsonConvert.SerializeObject(data);
                            writer.Write(text);
                            writer.WriteLine();
                        }
                
                        writer.Close();
                        hintLabel.Text = filename + " saved";
                    }
                } catch (Exception ex) {
                    // Any failure, including directory creation, is shown in the hint label
                    // instead of propagating.
                    hintLabel.Text = "Unable to save! " + ex;
                }
            }
        }

        private void HudFixEditorForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (mainForm != null) {
                // Asks the main form to refresh its HUD fixes when this editor closes.
                mainForm.refreshHudFixes();
            }
        }

        private void undoButton_Click(object sender, EventArgs e) {
            if (finishedHudRects.Count > 0) {
                finishedHudRects.RemoveAt(finishedHudRects.Count - 1);
                bmpPanel.Invalidate();
            }

            // Checked after removal, so the button disables as soon as the list becomes empty.
            if (finishedHudRects.Count == 0) {
                undoButton.Enabled = false;
            }
        }

        Stopwatch resizeElapsed = new Stopwatch();

        private void HudFixEditorForm_SizeChanged(object sender, EventArgs e) {
            // Handles at most one resize every 300 ms. The stopwatch starts in the constructor, so
            // resizes in the first 300 ms are ignored. The panel keeps its aspect ratio at 90% of
            // the form width, and the marked areas are scaled with it.
            if (resizeElapsed.ElapsedMilliseconds > 300) {
                float h = (float)bmpPanel.Height / bmpPanel.Width;
                int w = (int)(Width * 0.9f);
                Size old = bmpPanel.Size;
                bmpPanel.Width = w;
                bmpPanel.Height = (int) (w*h);
                // For example, widening from 640 to 720 gives sx 1.125; sy matches it up to the
                // integer truncation of the height.
                float sx = (float)bmpPanel.Width / old.Width, sy = (float)bmpPanel.Height / old.Height;
                foreach (HudRect r in finishedHudRects) {
                    r.scale(sx, sy);
                }
                // The area being marked is scaled too, so a partly drawn rectangle stays over the
                // same part of the image.
                rect.scale(sx, sy);
                resizeElapsed.Restart();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing) {
                original?.Dispose();
                bmp?.Dispose();
                // panelG comes from CreateGraphics in show() and is owned by this form.
                panelG?.Dispose();
                srcPen.Dispose();
                dstPen.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HudFixEditorForm));
            this.bmpPanel = new System.Windows.Forms.Panel();
            this.hintLabel = new System.Windows.Forms.Label();
            this.saveButton = new System.Windows.Forms.Button();
            this.stereoCheckBox = new System.Windows.Forms.CheckBox();
            this.undoButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // bmpPanel
            // 
            this.bmpPanel.AutoSize = true;
            this.bmpPanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.bmpPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bmpPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.bmpPanel.Location = new System.Drawing.Point(7, 7);
            this.bmpPanel.Margin = new System.Windows.Forms.Padding(2);
            this.bmpPanel.Name = "bmpPanel";
            this.bmpPanel.Size = new System.Drawing.Size(640, 360);
            this.bmpPanel.TabIndex = 0;
            this.bmpPanel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.bmpPanel_MouseClick);
            this.bmpPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.bmpPanel_MouseMove);
            // 
            // hintLabel
            // 
            this.hintLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.hintLabel.Location = new System.Drawing.Point(5, 372);
            this.hintLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.hintLabel.Name = "hintLabel";
            this.hintLabel.Size = new System.Drawing.Size(564, 17);
            this.hintLabel.TabIndex = 1;
            this.hintLabel.Text = "label1";
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.saveButton.Location = new System.Drawing.Point(665, 7);
            this.saveButton.Margin = new System.Windows.Forms.Padding(2);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(55, 22);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // stereoCheckBox
            // 
            this.stereoCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.stereoCheckBox.AutoSize = true;
            this.stereoCheckBox.Location = new System.Drawing.Point(663, 58);
            this.stereoCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.stereoCheckBox.Name = "stereoCheckBox";
            this.stereoCheckBox.Size = new System.Drawing.Size(57, 17);
            this.stereoCheckBox.TabIndex = 3;
            this.stereoCheckBox.Text = "Stereo";
            this.stereoCheckBox.UseVisualStyleBackColor = true;
            // 
            // undoButton
            // 
            this.undoButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.undoButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.undoButton.Enabled = false;
            this.undoButton.Location = new System.Drawing.Point(665, 32);
            this.undoButton.Margin = new System.Windows.Forms.Padding(2);
            this.undoButton.Name = "undoButton";
            this.undoButton.Size = new System.Drawing.Size(55, 22);
            this.undoButton.TabIndex = 4;
            this.undoButton.Text = "Undo";
            this.undoButton.UseVisualStyleBackColor = true;
            this.undoButton.Click += new System.EventHandler(this.undoButton_Click);
            // 
            // HudFixEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(725, 395);
            this.Controls.Add(this.undoButton);
            this.Controls.Add(this.stereoCheckBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.hintLabel);
            this.Controls.Add(this.bmpPanel);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "HudFixEditorForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "HUD Fix Creator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.HudFixEditorForm_FormClosing);
            this.SizeChanged += new System.EventHandler(this.HudFixEditorForm_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
