/*
 * Handles the drawing panel's events for the designer form: selecting points, lines and polygons,
 * finishing drawn lines, rectangles and polygons, acting on a bulk selection, and reporting
 * measurements. Each handler takes the object at e.Index from dp's collections. It then branches
 * on dp.Mode, the panel's current tool, and on m_Mode, the structural element being edited, with
 * the flags m_ChangeFloor and m_WallOutIn choosing sub-actions. Editor forms for columns, beams,
 * walls, slabs and footings live in fields and are reused while not disposed. Move and copy
 * dialogs share m_PrevX/m_PrevY as their default offset. Every handler except the measuring one
 * calls SetLayerStatus in finally and shows exceptions as warning boxes instead of rethrowing
 * them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using SYRALIO;

namespace RcDesigner
{
	public partial class frmDesigner : System.Windows.Forms.Form
	{
		/// <summary>
		/// 点を選択した時
		/// </summary>
		private void dp_PointSelected(object sender, ObjectSelectedEventArgs e)
		{
			// The dialog variables start as null so the finally block disposes only the dialogs
			// that were actually created.
			PointObject pt;
			frmChangeFloor frmCh = null;
			frmDistance frmD = null;
			DialogResult ret;
			string floor;

			try
			{
				// 選択した点
				pt = dp.Points[e.Index];

				// dp.Mode picks the action; m_Mode and m_ChangeFloor matter only in SelectPoint
				// mode.
				switch (dp.Mode)
				{
					case ModeEnum.SelectPoint:

						// 柱
						if (m_ChangeFloor == false)
						{
							// Selecting a point opens the column editor only in Column mode; in
							// any other element mode the selection does nothing here.
							if (m_Mode == SelectedModeEnum.Column)
							{
								dp.ClearSelectedPoints(pt);
								// CloseForms runs before the liveness check below, so the column
								// form is rebuilt only when it is null or already disposed.
								CloseForms(m_FormColumn);

								// When a new form is created, it is linked to the elevation form
								// if that form is open. It is also placed at the panel's top-right
								// corner: for dp.Left 10, dp.Width 800 and a form width of 300,
								// the client x is 510, and PointToScreen then converts it to
								// screen coordinates.
								if (m_FormColumn == null || m_FormColumn.IsDisposed == true)
								{
									m_FormColumn = new frmColumn(m_Rcd, dp, this);
									if (m_FormElevation != null && m_FormElevation.IsDisposed == false) m_FormColumn.FormElevation = m_FormElevation;
									m_FormColumn.Owner = this;
									m_FormColumn.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormColumn.Width, dp.Top));
								}
								// Index and Object are set on every selection, so a reused form
								// switches to the newly selected point.
								m_FormColumn.HideUpdateButton = false;
								m_FormColumn.Index = e.Index;
								m_FormColumn.Object = pt;
								m_FormColumn.Show();
							}
						}
						else
						{
							// 階
							if (!(pt.Layer.IndexOf("Column_") == -1))
							{
								// Column layers are named "Column_" plus the floor, so "Column_2F"
								// gives the floor "2F" that preselects the dialog.
								floor = pt.Layer.Replace("Column_", "");

								frmCh = new frmChangeFloor(m_Rcd, "柱");
								frmCh.Floor = floor;
								frmCh.ShowDialog();

								// The layer name and Info "Floor" are updated together so they
								// keep naming the same floor.
								if (frmCh.Cancel == false)
								{
									pt.Layer = "Column_" + frmCh.Floor;

									pt.Info.Set("Floor", frmCh.Floor);
								}
								// The selection is cleared whether the dialog was accepted or
								// cancelled.
								dp.ClearSelectedObject();
							}
						}
						break;

					case ModeEnum.MovePoint:
						// 移動
						frmD = new frmDistance();
						frmD.Text = Application.ProductName + "－移動";
						frmD.Prompt = "移動距離を入力して下さい。";
						// The dialog is prefilled with the last offset used by any point, line or
						// polygon move or copy.
						frmD.X = m_PrevX;
						frmD.Y = m_PrevY;
						frmD.ShowDialog();

						if (frmD.Cancel == false)
						{
							float mx = frmD.X;
							float my = frmD.Y;

							// A zero offset returns at once and skips ClearSelectedObject and the
							// m_PrevX/m_PrevY update; the finally block still runs.
							if (mx == 0 && my == 0) return;

							dp.Points.Move(pt, mx, my);

							// The offset is remembered as the default for the next move or copy
							// dialog.
							m_PrevX = mx;
							m_PrevY = my;
						}
						else
						{
							// On cancel, e.Cancel reports back to the panel that the move did not
							// happen.
							e.Cancel = true;
						}
						dp.ClearSelectedObject();
						break;

					case ModeEnum.CopyPoint:
						// 複写
						frmD = new frmDistance();
						frmD.Text = Application.ProductName + "－複写";
						frmD.Prompt = "複写距離を入力して下さい。";
						frmD.X = m_PrevX;
						frmD.Y = m_PrevY;
						frmD.ShowDialog();

						if (frmD.Cancel == false)
						{
							float dx = frmD.X;
							float dy = frmD.Y;

							if (dx == 0 && dy == 0) return;

							dp.Points.Copy(pt, dx, dy);

							m_PrevX = dx;
							m_PrevY = dy;
						}
						else
						{
							e.Cancel = true;
						}
						dp.ClearSelectedObject();
						break;

					case ModeEnum.RemovePoint:
						// 削除
						ret = MessageBox.Show("選択したｵﾌﾞｼﾞｪｸﾄを削除します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

						if (ret == DialogResult.OK)
						{
							// The point is removed only on OK, but the selection is cleared either
							// way.
							dp.Points.Remove(pt);
						}
						dp.ClearSelectedObject();
						break;
				}
			}
			catch (Exception ex)
			{
				// Any failure is shown to the user as a warning and swallowed, so the panel event
				// never throws.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// ShowDialog forms are not disposed when closed, so they are disposed here
				// explicitly.
				if (frmCh != null) frmCh.Dispose();
				if (frmD != null) frmD.Dispose();
				SetLayerStatus();
			}
		}

		/// <summary>
		/// 線を描画した時
		/// </summary>
		private void dp_LineDrawn(object sender, ObjectDrawnEventArgs e)
		{
			LineObject ln;

			try
			{
				// 描画した線
				ln = dp.Lines[e.Index];

				// The wait cursor is restored in finally, including on the early returns.
				Cursor = Cursors.WaitCursor;

				// 梁
				if (m_Mode == SelectedModeEnum.Beam)
				{
					// Without an open beam form there are no attributes to apply, so the drawn
					// line is discarded.
					if (m_FormBeam != null && m_FormBeam.IsDisposed == false)
					{
						// When Check fails, the raw line is removed and the handler returns;
						// finally still restores the cursor.
						if (m_FormBeam.Check() == false)
						{
							MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dp.Lines.Remove(ln);
							return;
						}

						// The form's Mx/My offset shifts the drawn line before the form builds the
						// beam from it.
						if (m_FormBeam.Mx != 0 || m_FormBeam.My != 0)
						{
							dp.Lines.Move(ln, m_FormBeam.Mx, m_FormBeam.My);
						}

						// The form builds its beam object from the line. That object replaces the
						// raw line at the same index with an Id one above the panel's current
						// maximum: a maximum of 41 gives 42.
						m_FormBeam.Line = ln;
						ln = m_FormBeam.Object;
						ln.Id = dp.GetMaxId() + 1;
						dp.Lines[e.Index] = ln;
					}
					else
					{
						dp.Lines.Remove(ln);
					}
				}
				// 壁
				else if (m_Mode == SelectedModeEnum.Wall)
				{
					if (m_FormWall != null && m_FormWall.IsDisposed == false)
					{
						if (m_FormWall.Check() == false)
						{
							MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dp.Lines.Remove(ln);
							return;
						}

						// Walls follow the same sequence as beams: validate, apply the offset,
						// build through the form, and renumber.
						if (m_FormWall.Mx != 0 || m_FormWall.My != 0)
						{
							dp.Lines.Move(ln, m_FormWall.Mx, m_FormWall.My);
						}

						m_FormWall.Line = ln;
						ln = m_FormWall.Object;
						ln.Id = dp.GetMaxId() + 1;
						dp.Lines[e.Index] = ln;
					}
					else
					{
						dp.Lines.Remove(ln);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				SetLayerStatus();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 線を選択した時
		/// </summary>
		private void dp_LineSelected(object sender, ObjectSelectedEventArgs e)
		{
			LineObject ln;
			DialogResult ret;
			frmChangeFloor frmCh = null;
			frmDistance frmD = null;
			string floor;

			try
			{
				// 選択した線
				ln = dp.Lines[e.Index];

				switch (dp.Mode)
				{
					case ModeEnum.SelectLine:

						// 梁、壁
						if (m_WallOutIn == false && m_ChangeFloor == false)
						{
							// 梁
							if (m_Mode == SelectedModeEnum.Beam)
							{
								// Beam and wall editors are opened the same way as the column
								// editor, with the selected line and its index.
								dp.ClearSelectedLines(ln);
								CloseForms(m_FormBeam);

								if (m_FormBeam == null || m_FormBeam.IsDisposed == true)
								{
									m_FormBeam = new frmBeam(m_Rcd, dp, this);
									if (m_FormElevation != null && m_FormElevation.IsDisposed == false) m_FormBeam.FormElevation = m_FormElevation;
									m_FormBeam.Owner = this;
									m_FormBeam.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormBeam.Width, dp.Top));
								}
								m_FormBeam.HideUpdateButton = false;
								m_FormBeam.Index = e.Index;
								m_FormBeam.Object = ln;
								m_FormBeam.Show();
							}
							else if (m_Mode == SelectedModeEnum.Wall)
							{
								// 壁
								dp.ClearSelectedLines(ln);
								CloseForms(m_FormWall);

								if (m_FormWall == null || m_FormWall.IsDisposed == true)
								{
									m_FormWall = new frmWall(m_Rcd, dp, this);
									if (m_FormElevation != null && m_FormElevation.IsDisposed == false) m_FormWall.FormElevation = m_FormElevation;
									m_FormWall.Owner = this;
									m_FormWall.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormWall.Width, dp.Top));
								}
								m_FormWall.HideUpdateButton = false;
								m_FormWall.Index = e.Index;
								m_FormWall.Object = ln;
								m_FormWall.Show();
							}
						}
						else if (m_WallOutIn == true)
						{
							// 壁外部内部
							if (!(ln.Layer.IndexOf("Wall_") == -1))
							{
								// Each click cycles the wall's outside side through none,
								// left/top, right/bottom and back to none. With no "Outside" key,
								// outIn goes from -1 to 0 (left/top). The left/top value becomes 1
								// (right/bottom). Any other stored value becomes 2, which wraps to
								// -1 and removes the key.
								int outIn = -1;

								if (ln.Info.ContainsKey("Outside"))
								{
									string outside = ln.Info["Outside"].ToString();

									if (outside == "左･上が外") outIn = 0; else outIn = 1;
								}

								outIn++;
								if (outIn == 2) outIn = -1;

								if (outIn == 0)
								{
									ln.Info.Set("Outside", "左･上が外");
									// The marker is drawn black and 3 wide, on the left/top side
									// when LeftTopMarker is true and on the right/bottom side
									// otherwise.
									ln.ShowMarker = true;
									ln.LeftTopMarker = true;
									ln.MarkerColor = Color.Black;
									ln.MarkerWidth = 3;
								}
								else if (outIn == 1)
								{
									ln.Info.Set("Outside", "右･下が外");
									ln.ShowMarker = true;
									ln.LeftTopMarker = false;
									ln.MarkerColor = Color.Black;
									ln.MarkerWidth = 3;
								}
								else
								{
									ln.Info.Remove("Outside");
									ln.ShowMarker = false;
								}
								// WallChanged is set on every step of the cycle, including
								// removal.
								m_Rcd.WallChanged = true;
							}
							// The selection is cleared even when the line is not on a wall layer.
							dp.ClearSelectedObject();
						}
						else if (m_ChangeFloor == true)
						{
							// Beam layers are checked before wall layers; a line on neither kind
							// of layer keeps its selection.
							if (!(ln.Layer.IndexOf("Beam_") == -1))
							{
								floor = ln.Layer.Replace("Beam_", "");

								frmCh = new frmChangeFloor(m_Rcd, "梁");
								frmCh.Floor = floor;
								frmCh.ShowDialog();

								if (frmCh.Cancel == false)
								{
									ln.Layer = "Beam_" + frmCh.Floor;
									ln.Info.Set("Floor", frmCh.Floor);
								}
								dp.ClearSelectedObject();
							}
							else if (!(ln.Layer.IndexOf("Wall_") == -1))
							{
								floor = ln.Layer.Replace("Wall_", "");

								frmCh = new frmChangeFloor(m_Rcd, "壁");
								frmCh.Floor = floor;
								frmCh.ShowDialog();

								if (frmCh.Cancel == false)
								{
									ln.Layer = "Wall_" + frmCh.Floor;
									ln.Info.Set("Floor", frmCh.Floor);
								}
								dp.ClearSelectedObject();
							}
						}
						break;

					case ModeEnum.MoveLine:
						// 移動
						frmD = new frmDistance();
						frmD.Text = Application.ProductName + "－移動";
						frmD.Prompt = "移動距離を入力して下さい。";
						frmD.X = m_PrevX;
						frmD.Y = m_PrevY;
						frmD.ShowDialog();

						if (frmD.Cancel == false)
						{
							float dx = frmD.X;
							float dy = frmD.Y;

							// As with points, a zero offset returns before the selection is
							// cleared and before the stored offset changes.
							if (dx == 0 && dy == 0) return;

							dp.Lines.Move(ln, dx, dy);

							m_PrevX = dx;
							m_PrevY = dy;
						}
						else
						{
							e.Cancel = true;
						}
						dp.ClearSelectedObject();
						break;

					case ModeEnum.CopyLine:
						// 複写
						frmD = new frmDistance();
						frmD.Text = Application.ProductName + "－複写";
						frmD.Prompt = "複写距離を入力して下さい。";
						frmD.X = m_PrevX;
						frmD.Y = m_PrevY;
						frmD.ShowDialog();

						if (frmD.Cancel == false)
						{
							float dx = frmD.X;
							float dy = frmD.Y;

							if (dx == 0 && dy == 0) return;

							// A copy uses the same offset rules as a move; only the collection
							// call differs.
							dp.Lines.Copy(ln, dx, dy);

							m_PrevX = dx;
							m_PrevY = dy;
						}
						else
						{
							e.Cancel = true;
						}
						dp.ClearSelectedObject();
						break;

					case ModeEnum.RemoveLine:
						// 削除
						ret = MessageBox.Show("選択したｵﾌﾞｼﾞｪｸﾄを削除します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

						if (ret == DialogResult.OK)
						{
							// The line is deleted only after OK; the selection is cleared in both
							// cases.
							dp.Lines.Remove(ln);
						}
						dp.ClearSelectedObject();
						break;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (frmCh != null) frmCh.Dispose();
				if (frmD != null) frmD.Dispose();
				SetLayerStatus();
			}
		}

		/// <summary>
		/// 四角を描画した時
		/// </summary>
		private void dp_RectangleDrawn(object sender, ObjectDrawnEventArgs e)
		{
			RectangleObject rc;

			try
			{
				// 描画した四角
				rc = dp.Rectangles[e.Index];

				Cursor = Cursors.WaitCursor;

				// スラブ
				if (m_Mode == SelectedModeEnum.Slab)
				{
					// The slab form must be open to give a drawn rectangle slab attributes;
					// otherwise the rectangle is discarded.
					if (m_FormSlab != null && m_FormSlab.IsDisposed == false)
					{
						if (m_FormSlab.Check() == false)
						{
							MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dp.Rectangles.Remove(rc);
							return;
						}

						// Slabs are kept as polygons, so the rectangle becomes a polygon that
						// keeps its layer, colour, width and style and shows a cross line.
						PolygonObject py = rc.ToPolygonObject();				// 四角を多角形に変換
						py.Layer = rc.Layer;
						py.Color = rc.Color;
						py.Width = rc.Width;
						py.Style = rc.Style;
						py.ShowCrossLine = true;
						dp.Polygons.Add(py);
						// The rectangle is removed only after the polygon has been added, so the
						// drawn shape stays in one of the two lists.
						dp.Rectangles.Remove(rc);
						
						// The slab form builds the final slab from the polygon, and the result
						// gets an Id one above the current maximum.
						m_FormSlab.Polygon = py;
						py = m_FormSlab.Object;
						py.Id = dp.GetMaxId() + 1;
						// The slab form's object replaces the polygon py, appended at the end of
						// Polygons (e.Index belongs to the rectangle list).
						dp.Polygons[dp.Polygons.Count - 1] = py;
					}
					else
					{
						dp.Rectangles.Remove(rc);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				SetLayerStatus();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 多角形を描画した時
		/// </summary>
		private void dp_PolygonDrawn(object sender, ObjectDrawnEventArgs e)
		{
			PolygonObject py;

			try
			{
				// 描画した多角形
				py = dp.Polygons[e.Index];

				Cursor = Cursors.WaitCursor;

				// スラブ
				if (m_Mode == SelectedModeEnum.Slab)
				{
					// Drawn polygons follow the rectangle path without the conversion: the polygon
					// stays at e.Index and is replaced there.
					if (m_FormSlab != null && m_FormSlab.IsDisposed == false)
					{
						if (m_FormSlab.Check() == false)
						{
							MessageBox.Show("入力に不備があります。", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							dp.Polygons.Remove(py);
							return;
						}

						m_FormSlab.Polygon = py;
						py = m_FormSlab.Object;
						py.Id = dp.GetMaxId() + 1;
						dp.Polygons[e.Index] = py;
					}
					else
					{
						dp.Polygons.Remove(py);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				SetLayerStatus();
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 多角形を選択した時
		/// </summary>
		private void dp_PolygonSelected(object sender, ObjectSelectedEventArgs e)
		{
			PolygonObject py;
			DialogResult ret;
			frmChangeFloor frmCh = null;
			frmDistance frmD = null;
			string floor;

			try
			{
				// 選択した多角形
				py = dp.Polygons[e.Index];

				switch (dp.Mode)
				{
					// In SelectPolygon mode, m_ChangeFloor chooses between opening an editor (slab
					// or footing) and changing a slab's floor.
					case ModeEnum.SelectPolygon:

						// スラブ、基礎
						if (m_ChangeFloor == false)
						{
							// スラブ
							if (m_Mode == SelectedModeEnum.Slab)
							{
								dp.ClearSelectedPolygons(py);
								CloseForms(m_FormSlab);

								if (m_FormSlab == null || m_FormSlab.IsDisposed == true)
								{
									// Unlike the column, beam and wall forms, the slab and footing
									// forms are not linked to the elevation form.
									m_FormSlab = new frmSlab(m_Rcd, dp, this);
									m_FormSlab.Owner = this;
									m_FormSlab.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormSlab.Width, dp.Top));
								}
								m_FormSlab.HideUpdateButton = false;
								m_FormSlab.Index = e.Index;

								// The slab's openings from GetSlabOpen are handed to the form
								// before Object is assigned.
								m_FormSlab.Opens = GetSlabOpen(py);

								m_FormSlab.Object = py;
								m_FormSlab.Show();
							}
							else if (m_Mode == SelectedModeEnum.Footing)
							{
								// 基礎
								dp.ClearSelectedPolygons(py);
								CloseForms(m_FormFooting);

								if (m_FormFooting == null || m_FormFooting.IsDisposed == true)
								{
									m_FormFooting = new frmFooting(m_Rcd, dp, this);
									m_FormFooting.Owner = this;
									m_FormFooting.Location = PointToScreen(new Point(dp.Left + dp.Width - m_FormFooting.Width, dp.Top));
								}
								m_FormFooting.HideUpdateButton = false;
								m_FormFooting.Index = e.Index;
								m_FormFooting.Object = py;
								m_FormFooting.Show();
							}
						}
						else
						{
							// 階
							if (!(py.Layer.IndexOf("Slab_") == -1))
							{
								floor = py.Layer.Replace("Slab_", "");

								frmCh = new frmChangeFloor(m_Rcd, "スラブ");
								frmCh.Floor = floor;
								frmCh.ShowDialog();

								if (frmCh.Cancel == false)
								{
									py.Layer = "Slab_" + frmCh.Floor;
									py.Info.Set("Floor", frmCh.Floor);
								}
								dp.ClearSelectedObject();
							}
						}
						break;

					case ModeEnum.MovePolygon:
						// 移動
						frmD = new frmDistance();
						frmD.Text = Application.ProductName + "－移動";
						frmD.Prompt = "移動距離を入力して下さい。";
						frmD.X = m_PrevX;
						frmD.Y = m_PrevY;
						frmD.ShowDialog();

						if (frmD.Cancel == false)
						{
							float dx = frmD.X;
							float dy = frmD.Y;

							// A zero offset leaves the polygon, the selection and the stored
							// offset unchanged.
							if (dx == 0 && dy == 0) return;

							dp.Polygons.Move(py, dx, dy);

							m_PrevX = dx;
							m_PrevY = dy;
						}
						else
						{
							e.Cancel = true;
						}
						dp.ClearSelectedObject();
						break;

					case ModeEnum.CopyPolygon:
						// 複写
						frmD = new frmDistance();
						frmD.Text = Application.ProductName + "－複写";
						frmD.Prompt = "複写距離を入力して下さい。";
						frmD.X = m_PrevX;
						frmD.Y = m_PrevY;
						frmD.ShowDialog();

						if (frmD.Cancel == false)
						{
							float dx = frmD.X;
							float dy = frmD.Y;

							if (dx == 0 && dy == 0) return;

							dp.Polygons.Copy(py, dx, dy);

							m_PrevX = dx;
							m_PrevY = dy;
						}
						else
						{
							e.Cancel = true;
						}
						dp.ClearSelectedObject();
						break;

					case ModeEnum.RemovePolygon:
						// 削除
						ret = MessageBox.Show("選択したｵﾌﾞｼﾞｪｸﾄを削除します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

						if (ret == DialogResult.OK)
						{
							// The polygon is removed only on OK; the selection is cleared in both
							// cases.
							dp.Polygons.Remove(py);
						}
						dp.ClearSelectedObject();
						break;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				if (frmCh != null) frmCh.Dispose();
				if (frmD != null) frmD.Dispose();
				SetLayerStatus();
			}
		}

		/// <summary>
		/// オブジェクトを選択した時
		/// </summary>
		private void dp_ObjectSelected(object sender, ObjectSelectedEventArgs e)
		{
			// ret starts at 0 because only some branches set it before use.
			DialogResult ret = 0;
			frmDistance frmD = null;

			try
			{
				switch (dp.Mode)
				{
					case ModeEnum.Move:
						// 移動
						ret = MessageBox.Show("非表示のｵﾌﾞｼﾞｪｸﾄは移動されません。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						// Declining the warning about hidden objects returns at once; finally
						// still clears the selection and stretch points.
						if (ret == DialogResult.Cancel) return;

						Cursor = Cursors.WaitCursor;

						frmD = new frmDistance();
						frmD.Text = Application.ProductName + "－移動";
						frmD.Prompt = "移動距離を入力して下さい。";
						// This move dialog is not prefilled with m_PrevX/m_PrevY and does not
						// update them, unlike the copy below.
						frmD.ShowDialog();

						if (frmD.Cancel == false)
						{
							float dx = frmD.X;
							float dy = frmD.Y;

							if (dx == 0 && dy == 0) return;

							// AvoidUndo is raised while the panel is saved to m_UndoFileName and
							// that name is pushed onto UndoStack. This keeps a snapshot of the
							// state before the bulk move.
							dp.AvoidUndo = true;
							dp.Save(m_UndoFileName, false, false);
							dp.UndoStack.Add(m_UndoFileName);
							dp.MoveSelectedObjects(dx, dy);
							dp.AvoidUndo = false;
						}
						else
						{
							e.Cancel = true;
						}
						break;
						
					case ModeEnum.Copy:
						// 複写
						ret = MessageBox.Show("非表示のｵﾌﾞｼﾞｪｸﾄは複写されません。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						if (ret == DialogResult.Cancel) return;

						Cursor = Cursors.WaitCursor;

						frmD = new frmDistance();
						frmD.Text = Application.ProductName + "－複写";
						frmD.Prompt = "複写距離を入力して下さい。";
						frmD.X = m_PrevX;
						frmD.Y = m_PrevY;
						frmD.ShowDialog();

						if (frmD.Cancel == false)
						{
							float dx = frmD.X;
							float dy = frmD.Y;

							if (dx == 0 && dy == 0) return;

							dp.AvoidUndo = true;
							dp.Save(m_UndoFileName, false, false);
							dp.UndoStack.Add(m_UndoFileName);
							// Each copied object gets an Id one above the panel's maximum at the
							// moment it is assigned. GetMaxId is queried again for every copy.
							List<object> os = dp.CopySelectedObjects(dx, dy);

							for (int i = 0; i < os.Count; i++)
							{
								PointObject pt = os[i] as PointObject;
								LineObject ln = os[i] as LineObject;
								RectangleObject rc = os[i] as RectangleObject;
								PolygonObject py = os[i] as PolygonObject;
								StringObject st = os[i] as StringObject;
								
								// Only the five listed object types are renumbered; any other
								// object in the list keeps its Id.
								if (pt != null) pt.Id = dp.GetMaxId() + 1;
								else if (ln != null) ln.Id = dp.GetMaxId() + 1;
								else if (rc != null) rc.Id = dp.GetMaxId() + 1;
								else if (py != null) py.Id = dp.GetMaxId() + 1;
								else if (st != null) st.Id = dp.GetMaxId() + 1;
							}
							dp.AvoidUndo = false;
						}
						break;
						
					case ModeEnum.Remove:
						// 削除
						ret = MessageBox.Show("選択したｵﾌﾞｼﾞｪｸﾄを削除します。よろしいですか？", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
						if (ret == DialogResult.OK)
						{
							// Deletion takes the same undo snapshot as a bulk move, and only after
							// OK.
							dp.AvoidUndo = true;
							dp.Save(m_UndoFileName, false, false);
							dp.UndoStack.Add(m_UndoFileName);
							dp.RemoveSelectedObject();
							dp.AvoidUndo = false;
						}
						break;

					case ModeEnum.Stretch:
						// ストレッチ
						Cursor = Cursors.WaitCursor;

						// The stretch dialog has no title text and no default offset.
						frmD = new frmDistance();
						frmD.Prompt = "ｽﾄﾚｯﾁ距離を入力して下さい。";
						frmD.ShowDialog();

						if (frmD.Cancel == false)
						{
							if (frmD.X == 0 && frmD.Y == 0) return;

							dp.AvoidUndo = true;
							dp.Save(m_UndoFileName, false, false);
							dp.UndoStack.Add(m_UndoFileName);
							// AvoidUndo stays raised after Stretch and is reset only by the
							// finally block.
							dp.Stretch(frmD.X, frmD.Y, true);
						}
						else e.Cancel = true;
						break;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			finally
			{
				// Every exit path, including early returns and exceptions, resets AvoidUndo and
				// clears the selection and the stretch points.
				dp.AvoidUndo = false;
				dp.ClearSelectedObject();
				dp.ClearStretchPoints();
				SetLayerStatus();

				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// 長さを計算した時
		/// </summary>
		private void dp_FinishMeasuring(object sender, FinishMeasuringEventArgs e)
		{
			try
			{
				// The result appears as a balloon tooltip on the panel, and tm is started with a
				// 5000 ms interval.
				tip.IsBalloon = true;
				tm.Interval = 5000;
				tm.Start();

				float result = e.Result;

				// 面積
				if (dp.Mode == ModeEnum.Area) result /= 1000000.0f;

				string f = "0.000";
				// Values whose fraction is under 0.0001 print without decimals, so 1200.0 shows
				// "1200" and 1200.5 shows "1200.500".
				if ((result - (int)result) < 0.0001f) f = "0";

				switch (dp.Mode)
				{
					case ModeEnum.MeasureLineLine:
						// A negative raw result means the two selected lines were not parallel, so
						// the tooltip asks for parallel lines instead.
						if (e.Result >= 0) tip.SetToolTip(dp, "2線間距離 = " + result.ToString(f) + " mm");
						else tip.SetToolTip(dp, "平行な2線を選択して下さい。");
						break;
					case ModeEnum.MeasurePointPoint:
						tip.SetToolTip(dp, "2点間距離 = " + result.ToString(f) + " mm");
						break;
					case ModeEnum.MeasureAngle:
						// The supplementary angle appears in brackets when it differs: 60 shows
						// "60°(120°)", while 90 shows just "90°".
						float a = 180.0f - result;
						if (a != e.Result) tip.SetToolTip(dp, "2線間角度 = " + result.ToString(f) + "°(" + a.ToString(f) + "°)");
						else tip.SetToolTip(dp, "2線間角度 = " + result.ToString(f) + "°");
						break;
					case ModeEnum.Area:
						tip.SetToolTip(dp, "面積 = " + result.ToString(f) + " m2");
						break;
				}
			}
			catch (Exception ex)
			{
				// Unlike the other handlers, this one has no finally block and does not call
				// SetLayerStatus.
				MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
		}
	}
}
