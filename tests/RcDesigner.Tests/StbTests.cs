/*
 * Builds a small ST-Bridge model from one XML template, loads it through Stb and checks what the
 * loader puts in its lists, sections and bar data. Each test calls the Load helper, which fills
 * the template's version and extra-model slots and writes the text to a temporary file. Load then
 * runs Stb.Load on that file and deletes it. The main test walks through the whole model. The
 * others check one behaviour each: refusing another major version, telling posts from columns, and
 * keeping a beam joint that has no shape data.
 */
using System;
using System.IO;
using SYRALIO;
using Xunit;

namespace RcDesigner.Tests
{
    public class StbTests
    {
        // A two-story bay: nodes 1-4 at Z=0, 5-8 at Z=3000; column 1-5, post 2-6, girder 5-6,
        // wall 1-2-6-5, slab 5-6-8-7, footing at node 1.
        const string Model = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ST_BRIDGE xmlns=""https://www.building-smart.or.jp/dl"" version=""{0}"">
 <StbCommon project_name=""P"" app_name=""A"">
  <StbReinforcementStrengthList><StbReinforcementStrength D=""D25"" strength=""SD390""/></StbReinforcementStrengthList>
 </StbCommon>
 <StbModel>
  <StbNodes>
   <StbNode id=""1"" X=""0"" Y=""0"" Z=""0"" kind=""ON_COLUMN""/><StbNode id=""2"" X=""6000"" Y=""0"" Z=""0"" kind=""ON_COLUMN""/>
   <StbNode id=""3"" X=""0"" Y=""5000"" Z=""0"" kind=""ON_COLUMN""/><StbNode id=""4"" X=""6000"" Y=""5000"" Z=""0"" kind=""ON_COLUMN""/>
   <StbNode id=""5"" X=""0"" Y=""0"" Z=""3000"" kind=""ON_GIRDER""/><StbNode id=""6"" X=""6000"" Y=""0"" Z=""3000"" kind=""ON_GIRDER""/>
   <StbNode id=""7"" X=""0"" Y=""5000"" Z=""3000"" kind=""ON_GIRDER""/><StbNode id=""8"" X=""6000"" Y=""5000"" Z=""3000"" kind=""ON_GIRDER""/>
  </StbNodes>
  <StbAxes>
   <StbParallelAxes group_name=""X""><StbParallelAxis id=""1"" name=""X1"" distance=""0""/><StbParallelAxis id=""2"" name=""X2"" distance=""6000""><StbNodeIdList><StbNodeId id=""2""/></StbNodeIdList></StbParallelAxis></StbParallelAxes>
   <StbParallelAxes group_name=""Y""><StbParallelAxis id=""3"" name=""Y1"" distance=""-500""/><StbParallelAxis id=""4"" name=""Y2"" distance=""5000""/></StbParallelAxes>
  </StbAxes>
  <StbStories>
   <StbStory id=""1"" name=""1FL"" height=""0"" kind=""GENERAL""><StbNodeIdList><StbNodeId id=""1""/><StbNodeId id=""2""/></StbNodeIdList></StbStory>
   <StbStory id=""2"" name=""2FL"" height=""3000"" kind=""ROOF"" strength_concrete=""Fc24"" id_dependence=""1""/>
  </StbStories>
  <StbMembers>
   <StbColumns><StbColumn id=""1"" name=""C1"" id_node_bottom=""1"" id_node_top=""5"" id_section=""1"" kind_structure=""RC"" rotate=""15"" offset_bottom_X=""50""/></StbColumns>
   <StbPosts><StbPost id=""2"" name=""P1"" id_node_bottom=""2"" id_node_top=""6"" id_section=""1"" kind_structure=""RC""/></StbPosts>
   <StbGirders><StbGirder id=""3"" name=""G1"" id_node_start=""5"" id_node_end=""6"" id_section=""2"" kind_structure=""RC"" isFoundation=""false"" haunch_start=""300""/></StbGirders>
   <StbWalls><StbWall id=""4"" name=""W18"" id_section=""3"" kind_structure=""RC"" kind_layout=""ON_GIRDER"" type_outside=""TYPE_PLUS""><StbNodeIdOrder>1 2 6 5</StbNodeIdOrder><StbWallOffsetList><StbWallOffset id_node=""6"" offset_X=""0"" offset_Y=""30"" offset_Z=""0""/></StbWallOffsetList></StbWall></StbWalls>
   <StbSlabs><StbSlab id=""5"" name=""S1"" id_section=""4"" kind_structure=""RC"" kind_slab=""NORMAL"">
    <StbNodeIdOrder>5 6 8 7</StbNodeIdOrder>
    <StbSlabOffsetList><StbSlabOffset id_node=""5"" offset_X=""0"" offset_Y=""0"" offset_Z=""-20""/><StbSlabOffset id_node=""8"" offset_X=""0"" offset_Y=""0"" offset_Z=""-40""/></StbSlabOffsetList></StbSlab></StbSlabs>
   <StbFootings><StbFooting id=""6"" name=""F1"" id_node=""1"" id_section=""5"" level_bottom=""-1500"" offset_X=""100""/></StbFootings>
  </StbMembers>
  <StbSections>
   <StbSecColumn_RC id=""1"" name=""C1"" floor=""2FL"" kind_column=""COLUMN"">
    <StbSecFigureColumn_RC><StbSecColumn_RC_Rect width_X=""600"" width_Y=""700""/></StbSecFigureColumn_RC>
    <StbSecBarArrangementColumn_RC depth_cover_start_X=""40"">
     <StbSecBarColumn_RC_RectSame D_main=""D25"" N_main_X_1st=""5"" N_main_Y_1st=""4"" D_band=""D13"" strength_band=""SD295"" pitch_band=""100"" N_band_direction_X=""2"" N_band_direction_Y=""3""/>
    </StbSecBarArrangementColumn_RC>
   </StbSecColumn_RC>
   <StbSecBeam_RC id=""2"" name=""G1"" floor=""2FL"" kind_beam=""GIRDER"">
    <StbSecFigureBeam_RC><StbSecBeam_RC_Straight width=""400"" depth=""800""/></StbSecFigureBeam_RC>
    <StbSecBarArrangementBeam_RC depth_cover_top=""50"" interval=""25"">
     <StbSecBarBeam_RC_Same D_main=""D22"" strength_main=""SD345"" N_main_top_1st=""4"" N_main_bottom_1st=""3"" D_stirrup=""D10"" strength_stirrup=""SD295"" N_stirrup=""2"" pitch_stirrup=""200""/>
    </StbSecBarArrangementBeam_RC>
   </StbSecBeam_RC>
   <StbSecWall_RC id=""3"" name=""W18"">
    <StbSecFigureWall_RC><StbSecWall_RC_Straight t=""180""/></StbSecFigureWall_RC>
    <StbSecBarArrangementWall_RC><StbSecBarWall_RC_DoubleNet pos=""VERTICAL"" D=""D10"" strength=""SD295"" pitch=""200""/></StbSecBarArrangementWall_RC>
   </StbSecWall_RC>
   <StbSecSlab_RC id=""4"" name=""S1"">
    <StbSecFigureSlab_RC><StbSecSlab_RC_Straight depth=""150""/></StbSecFigureSlab_RC>
    <StbSecBarArrangementSlab_RC><StbSecBarSlab_RC_Standard pos=""MAIN_TOP"" D=""D13"" strength=""SD295"" pitch=""250""/></StbSecBarArrangementSlab_RC>
   </StbSecSlab_RC>
   <StbSecFoundation_RC id=""5"" name=""F1"">
    <StbSecFigureFoundation_RC><StbSecFoundation_RC_Rect width_X=""2000"" width_Y=""2400"" depth=""800""/></StbSecFigureFoundation_RC>
    <StbSecBarArrangementFoundation_RC><StbSecBarFoundation_RC_Rect pos=""X"" D=""D19"" strength=""SD345"" N=""10""/></StbSecBarArrangementFoundation_RC>
   </StbSecFoundation_RC>
  </StbSections>
  {1}
 </StbModel>
</ST_BRIDGE>";

        /// <summary>
        /// Fills {0} with the root version attribute and {1} with extra XML placed inside StbModel.
        /// string.Format works here only because the template has no other braces. The Guid in "N"
        /// format gives each call its own file name, so tests running at the same time do not share
        /// a file. The finally block deletes the file even when Stb.Load throws, as it does in the
        /// version test. The returned Stb is checked after the file is gone.
        /// </summary>
        static Stb Load(string version, string extraModel = "")
        {
            string path = Path.Combine(Path.GetTempPath(), "stb_" + Guid.NewGuid().ToString("N") + ".stb");
            File.WriteAllText(path, string.Format(Model, version, extraModel));
            try
            {
                Stb stb = new Stb();
                stb.Load(path);
                return stb;
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Load_ReadsModelMembersSectionsAndBars()
        {
            // Version 2.0.2 has the major version the loader accepts, unlike the refusal test
            // below.
            Stb stb = Load("2.0.2");

            // Grid, stories and extents (axes widen the nodes' extent).
            Assert.Equal(new[] { "X1", "X2" }, stb.AxisX.ConvertAll(a => a.Name));
            // AxisX[1] is X2, the only axis with a node list, which holds node 2.
            Assert.Equal(6000, stb.AxisX[1].Distance);
            Assert.Equal(new[] { 2 }, stb.AxisX[1].Nodes);
            // Y1 sits at -500, below every node's Y, which is what widens the drawing area below.
            Assert.Equal(-500, stb.AxisY[0].Distance);
            Assert.Equal(new[] { "1FL", "2FL" }, stb.FloorList);
            // The base floor is the first story, 1FL at height 0.
            Assert.Equal("1FL", stb.BaseFloor);
            Assert.Equal("ROOF", stb.Stories[1].Kind);
            Assert.Equal(3000, stb.Stories[1].Height);
            // id_dependence="1" on 2FL is read as an integer story id.
            Assert.Equal(1, stb.Stories[1].IdDependence);
            Assert.Equal(new[] { 1, 2 }, stb.Stories[0].Nodes);
            // The X extent is 0 to 6000 from nodes and axes, giving 6000. The Y extent runs from
            // the Y1 axis at -500 to the nodes at 5000, giving 5500 rather than the nodes' own
            // 5000.
            Assert.Equal(new System.Drawing.SizeF(6000, 5500), stb.DrawingArea);
            Assert.Equal(3000, stb.GetPoint(6).Z);
            Assert.Equal(6000, stb.GetPoint(6).X);

            // Column and its RC section; the main bar grade comes from the common bar table.
            StbColumn c = Assert.Single(stb.Columns);
            // Bottom node 1, top node 5 and section 1 come straight from the StbColumn attributes.
            Assert.Equal(new[] { 1, 5, 1 }, new[] { c.IdBottom, c.IdTop, c.IdSection });
            Assert.Equal(15, c.Rotate);
            Assert.Equal(50, c.OffsetBottomX);
            // Same checks identity: the column holds the very object in SecColumnsRc, not an equal
            // copy.
            Assert.Same(stb.SecColumnsRc[0], c.SectionRc);
            // A StbSecColumn_RC_Rect figure gives this shape label.
            Assert.Equal("矩形", c.SectionRc.Shape);
            Assert.Equal("2FL", c.SectionRc.Floor);
            Assert.Equal(new System.Drawing.SizeF(600, 700), c.SectionRc.Size);
            // SizeString joins width_X and width_Y with an "x".
            Assert.Equal("600x700", c.SectionRc.SizeString);
            // DepthCoverSx comes from depth_cover_start_X on the bar arrangement element.
            Assert.Equal(40, c.SectionRc.DepthCoverSx);
            // A RectSame bar element marks the arrangement as the same along the member.
            Assert.True(c.SectionRc.IsSameBarArrangement);
            StbSecBarArrangementColumn cb = c.SectionRc.BarArrangement;
            // The section gives no strength for D25, so SD390 must come from
            // StbReinforcementStrengthList in StbCommon. The band bar's SD295 comes from its own
            // strength_band attribute.
            Assert.Equal(new[] { "D25", "SD390", "D13", "SD295" }, new[] { cb.MainBar.Bar, cb.MainBar.Strength, cb.BandBar.Bar, cb.BandBar.Strength });
            // The counts map in order: N_main_X_1st 5, N_main_Y_1st 4, N_band_direction_X 2,
            // N_band_direction_Y 3.
            Assert.Equal(new[] { 5, 4, 2, 3 }, new[] { cb.NofMainX1, cb.NofMainY1, cb.NofBandX, cb.NofBandY });
            Assert.Equal(100, cb.PitchBand);

            // Girder and its section, including the bar interval.
            StbBeam g = Assert.Single(stb.Girders);
            // A kind_beam of GIRDER puts the member in Girders and leaves Beams empty.
            Assert.Empty(stb.Beams);
            Assert.Equal(new[] { 5, 6 }, new[] { g.IdStart, g.IdEnd });
            Assert.Equal(300, g.HaunchStart);
            Assert.Equal("G1", g.SectionRc.Name);
            Assert.Equal("GIRDER", g.SectionRc.Kind);
            // Size.W and Size.D come from the straight figure's width 400 and depth 800.
            Assert.Equal(new[] { 400.0, 800.0 }, new[] { g.SectionRc.Size.W, g.SectionRc.Size.D });
            Assert.Equal(25, g.SectionRc.Interval);
            Assert.Equal(50, g.SectionRc.DepthCoverTop);
            StbSecBarArrangementBeam gb = g.SectionRc.Bar;
            // Here strength_main is given on the bar element, so SD345 comes from the section and
            // not from the common table.
            Assert.Equal(new[] { "D22", "SD345", "D10", "SD295" }, new[] { gb.MainBar.Bar, gb.MainBar.Strength, gb.StirrupBar.Bar, gb.StirrupBar.Strength });
            Assert.Equal(new[] { 4, 3, 2 }, new[] { gb.NofMainTop1, gb.NofMainBottom1, gb.NofStirrup });
            Assert.Equal(200, gb.PitchStirrup);

            // Wall with its node order and section.
            StbWall w = Assert.Single(stb.Walls);
            // Node ids keep the order of StbNodeIdOrder "1 2 6 5", not sorted order.
            Assert.Equal(new[] { 1, 2, 6, 5 }, Array.ConvertAll(w.Nodes, n => n.IdNode));
            Assert.Equal("TYPE_PLUS", w.TypeOutside);
            // An offset goes to the node its id_node names, not to the list's first node.
            Assert.Equal(new[] { 0.0, 0.0, 30.0, 0.0 }, Array.ConvertAll(w.Nodes, n => n.OffsetY));
            // The model has no openings, so Opens is empty rather than null.
            Assert.Empty(w.Opens);
            Assert.Equal(180, w.SectionRc.t);
            StbSecBarArrangementWall wb = Assert.Single(w.SectionRc.BarArrangement);
            // BarArrangementType is DoubleNet, taken from the bar element
            // StbSecBarWall_RC_DoubleNet.
            Assert.Equal(new[] { "DoubleNet", "VERTICAL", "D10" }, new[] { w.SectionRc.BarArrangementType, wb.Pos, wb.Rebar.Bar });
            Assert.Equal(200, wb.Pitch);

            // Slab with its nodes, offsets and section.
            StbSlab s = Assert.Single(stb.Slabs);
            // NodeString keeps the raw space-separated node order.
            Assert.Equal("5 6 8 7", s.NodeString);
            // Offsets follow id_node: node 5 (index 0) gets -20 and node 8 (index 2) gets -40.
            // Nodes 6 and 7 have no offset and read as 0.
            Assert.Equal(new[] { -20.0, 0.0, -40.0, 0.0 }, Array.ConvertAll(s.Nodes, n => n.OffsetZ));
            // The slab element has no load-direction attribute, so "2WAY" is the value the loader
            // gives in that case.
            Assert.Equal("2WAY", s.DirectionLoad);
            Assert.Equal(150, s.SectionRc.Depth);
            StbSecBarArrangementSlab sb = Assert.Single(s.SectionRc.BarArrangement);
            Assert.Equal(new[] { "MAIN_TOP", "D13" }, new[] { sb.Pos, sb.Rebar.Bar });
            Assert.Equal(250, sb.Pitch);

            // Footing on node 1 with its section.
            StbFooting f = Assert.Single(stb.Footings);
            Assert.Equal(1, f.IdNode);
            Assert.Equal(-1500, f.LevelBottom);
            Assert.Equal(100, f.OffsetX);
            // Foundation sections use "Rect" as their shape, unlike the column's shape label
            // above.
            Assert.Equal("Rect", f.SectionRc.Shape);
            // Dx, Dy and Depth map to width_X 2000, width_Y 2400 and depth 800.
            Assert.Equal(new[] { 2000.0, 2400.0, 800.0 }, new[] { f.SectionRc.Size.Dx, f.SectionRc.Size.Dy, f.SectionRc.Size.Depth });
            StbSecBarArrangementFoundation fb = Assert.Single(f.SectionRc.BarArrangement);
            Assert.Equal(new[] { "X", "D19", "SD345" }, new[] { fb.Pos, fb.Rebar.Bar, fb.Rebar.Strength });
            Assert.Equal(10, fb.N);
        }

        [Fact]
        public void Load_RefusesOtherMajorVersion()
        {
            // Major version 1 differs from the accepted 2, so loading throws before any model data
            // is checked.
            ApplicationException e = Assert.Throws<ApplicationException>(() => Load("1.4.00"));
            // The exact message text includes the rejected version string.
            Assert.Equal("ﾊﾞｰｼﾞｮﾝ 1.4.00は読み込めません。", e.Message);
        }

        [Fact]
        public void Load_MarksPostsAsPosts()
        {
            // Columns and posts share the same attributes here, so the list an element comes from
            // is the only thing that sets Kind.
            Stb stb = Load("2.0.2");

            Assert.Equal("COLUMN", Assert.Single(stb.Columns).Kind);
            Assert.Equal("POST", Assert.Single(stb.Posts).Kind);
        }

        [Fact]
        public void Load_KeepsJointWithoutShape()
        {
            // The joint element carries only id and joint_name, with no shape dimensions, and goes
            // into StbModel through the {1} slot.
            Stb stb = Load("2.0.2", @"<StbJointBeamShapeH id=""1"" joint_name=""J1""/>");

            // The joint is kept under its name even without shape data.
            Assert.Equal("J1", Assert.Single(stb.BeamJoints).Name);
            // The joint does not stop the girder from loading.
            Assert.Single(stb.Girders);
        }
    }
}
