using System;

namespace RcDesigner
{
    partial class frmSectionList
    {
        public void ShowFooting()
        {
            try
            {
                this.fg.Redraw = false;

                // 縦方向のdataview作成
                String sortKeys = String.Empty;
                String altsortKeys = "Name";
                System.Data.DataView dv = new System.Data.DataView(
                                this.m_Table,
                                sortKeys,
                                altsortKeys,
                                System.Data.DataViewRowState.CurrentRows);

                this.fg.DataSource = dv;
                fg.ShowCursor = true;
                fg.ShowErrors = true;
                fg.HighLight = C1.Win.FlexGrid.HighLightEnum.WithFocus;
                fg.AllowAddNew = false;
                fg.AllowEditing = false;
                fg.AllowDelete = false;
                fg.AllowSorting = C1.Win.FlexGrid.AllowSortingEnum.None;
                //行結合
                fg.AllowMerging = C1.Win.FlexGrid.AllowMergingEnum.Spill;
                fg.Rows.Fixed = 2;       // 固定行数
                //--------- フォーマット設定
                // 見出し行　結合
                this.fg.Rows[0].AllowMerging = true;
                this.fg.Cols[0].AllowMerging = true;
                this.fg.Cols[1].AllowMerging = true;
                this.fg.Cols[2].AllowMerging = true;
                this.fg.Cols[3].AllowMerging = true;
                this.fg.Cols[4].AllowMerging = true;
                this.fg.Cols[5].AllowMerging = true;
                this.fg.Cols[6].AllowMerging = true;
                this.fg.Cols[7].AllowMerging = true;
                this.fg.Cols[8].AllowMerging = true;
                this.fg.Cols[9].AllowMerging = true;
                this.fg.Cols[10].AllowMerging = true;
                this.fg.Cols[11].AllowMerging = true;
                this.fg.Cols[12].AllowMerging = true;
                this.fg.Cols[13].AllowMerging = true;
                this.fg.Cols[14].AllowMerging = true;
                this.fg.Cols[15].AllowMerging = true;
                this.fg.Cols[16].AllowMerging = true;
                this.fg.Cols[17].AllowMerging = true;
                this.fg.Cols[18].AllowMerging = true;
                this.fg.Cols[19].AllowMerging = true;
                this.fg.Cols[20].AllowMerging = true;
                this.fg.Cols[21].AllowMerging = true;
                // 見出し行
                fg[0, 0] = " ";
                fg[0, 1] = "ID";
                fg[0, 2] = "符号";
                fg[0, 3] = "形状";
                fg[0, 4] = "寸法";
                fg[0, 5] = "寸法";
                fg[0, 6] = "寸法";
                fg[0, 7] = "寸法";
                fg[0, 8] = "寸法";
                fg[0, 9] = "寸法";
                fg[0, 10] = "寸法";
                fg[0, 11] = "寸法";
                fg[0, 12] = "寸法";
                fg[0, 13] = "寸法";
                fg[0, 14] = "寸法";
                fg[0, 15] = "寸法";
                fg[0, 16] = "寸法";
                fg[0, 17] = "寸法";
                fg[0, 18] = "寸法";
                fg[0, 19] = "寸法";
                fg[0, 20] = "寸法";
                fg[0, 21] = "Fc";
                fg[0, 22] = "かぶり";
                fg[0, 23] = "かぶり";
                fg[0, 24] = "かぶり";
                fg[0, 25] = "表示順";

                fg[1, 0] = " ";
                fg[1, 1] = "ID";
                fg[1, 2] = "符号";
                fg[1, 3] = "形状";
                fg[1, 4] = "Dx";
                fg[1, 5] = "Dy";
                fg[1, 6] = "Db";
                fg[1, 7] = "H";
                fg[1, 8] = "H1";
                fg[1, 9] = "H2";
                fg[1, 10] = "Tx";
                fg[1, 11] = "Ty";
                fg[1, 12] = "C";
                fg[1, 13] = "Cx1";
                fg[1, 14] = "Cy1";
                fg[1, 15] = "Cx2";
                fg[1, 16] = "Cy2";
                fg[1, 17] = "Cx3";
                fg[1, 18] = "Cy3";
                fg[1, 19] = "Cx4";
                fg[1, 20] = "Cy4";
                fg[1, 21] = "Fc";
                fg[1, 22] = "上";
                fg[1, 23] = "下";
                fg[1, 24] = "側面";
                fg[1, 25] = "表示順";


                for (int i = 1; i < fg.Cols.Count; i++)
                {
                    fg.Cols[i].TextAlignFixed = C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
                    fg.Cols[i].TextAlign = C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
                }

                fg.Cols[0].Width = 20;      // 行保題
                this.fg.Cols[1].Visible = false;   // ID
                fg.Cols[2].Width = 60;      // 符号
                fg.Cols[3].Width = 80;      // 形状
                fg.Cols[4].Width = 40;      // Dx
                fg.Cols[5].Width = 40;      // Dy
                fg.Cols[6].Width = 40;      // Db
                fg.Cols[7].Width = 40;      // H
                fg.Cols[8].Width = 40;      // H1
                fg.Cols[9].Width = 40;      // H2
                fg.Cols[10].Width = 40;      // Tx
                fg.Cols[11].Width = 40;      // Ty
                fg.Cols[12].Width = 40;      // C
                fg.Cols[13].Width = 40;      // Cx1
                fg.Cols[14].Width = 40;      // Cy1
                fg.Cols[15].Width = 40;      // Cx2
                fg.Cols[16].Width = 40;      // Cy2
                fg.Cols[17].Width = 40;      // Cx3
                fg.Cols[18].Width = 40;      // Cy3
                fg.Cols[19].Width = 40;      // Cx4
                fg.Cols[20].Width = 40;      // Cy4
                fg.Cols[21].Width = 40;      // Fc
                fg.Cols[22].Width = 40;      // かぶり上
                fg.Cols[23].Width = 40;      // かぶり下
                fg.Cols[24].Width = 40;      // かぶり側面
                this.fg.Cols[25].Visible = false;   // 表示順
                fg.Rows.DefaultSize = 20;
            }
            catch (System.Exception e)
            {
                throw new System.ApplicationException(e.Message + "(" + this.Name + ".ShowFooting)");
            }
            finally
            {
                this.fg.Redraw = true;
            }
        }

        public void ShowFootingChild()
        {
            try
            {
                this.fgChild.Redraw = false;

                // 縦方向のdataview作成
                String sortKeys = "";
                String altsortKeys = "Order";
                System.Data.DataView dv = new System.Data.DataView(
                                this.m_ChildTable,
                                sortKeys,
                                altsortKeys,
                                System.Data.DataViewRowState.CurrentRows);

                this.fgChild.DataSource = dv;
                fgChild.ShowCursor = false;
                fgChild.ShowErrors = true;
                fgChild.HighLight = C1.Win.FlexGrid.HighLightEnum.WithFocus;
                fgChild.AllowAddNew = false;
                fgChild.AllowEditing = false;
                fgChild.AllowDelete = false;
                fgChild.AllowSorting = C1.Win.FlexGrid.AllowSortingEnum.None;
                fgChild.Rows.Fixed = 1;       // 固定行数
                //--------- フォーマット設定
                // 見出し行
                fgChild[0, 1] = "ID";
                fgChild[0, 2] = "部位";
                fgChild[0, 3] = "形状";
                fgChild[0, 4] = "径";
                fgChild[0, 5] = "鋼種";
                fgChild[0, 6] = "本数";
                fgChild[0, 7] = "高さ";
                fgChild[0, 8] = "曲げ";
                fgChild[0, 9] = "ﾋﾟｯﾁ";
                fgChild[0, 10] = "表示順";

                for (int i = 1; i < fgChild.Cols.Count; i++)
                {
                    fgChild.Cols[i].TextAlignFixed = C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
                    fgChild.Cols[i].TextAlign = C1.Win.FlexGrid.TextAlignEnum.CenterCenter;
                }
                fgChild.Cols[2].TextAlign = C1.Win.FlexGrid.TextAlignEnum.LeftCenter;

                fgChild.Cols[0].Width = 20;      // 行保題
                this.fgChild.Cols[1].Visible = false;   // ID
                fgChild.Cols[2].Width = 120;      // 部位
                fgChild.Cols[3].Width = 60;      // 形状
                fgChild.Cols[4].Width = 60;      // 径
                fgChild.Cols[5].Width = 60;      // 鋼種
                fgChild.Cols[6].Width = 60;      // 本数
                fgChild.Cols[7].Width = 60;      // 高さ
                fgChild.Cols[8].Width = 60;      // 曲げ
                fgChild.Cols[9].Width = 60;      // ﾋﾟｯﾁ
                this.fgChild.Cols[10].Visible = false;   // 表示順
                fgChild.Rows.DefaultSize = 20;
            }
            catch (System.Exception e)
            {
                throw new System.ApplicationException(e.Message + "(" + this.Name + ".ShowFootingChild)");
            }
            finally
            {
                this.fgChild.Redraw = true;
            }
        }
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
