namespace RcDesigner
{
    /// <summary>
    /// 編集するレイヤ(部材)の種類
    /// </summary>
    public enum SelectedModeEnum
    {
        /// <summary>通り芯</summary>
        BaseLine,
        /// <summary>補助線</summary>
        SubLine,
        /// <summary>柱</summary>
        Column,
        /// <summary>梁</summary>
        Beam,
        /// <summary>壁</summary>
        Wall,
        /// <summary>スラブ</summary>
        Slab,
        /// <summary>基礎</summary>
        Footing,
        /// <summary>テキスト</summary>
        Text,
        /// <summary>編集中</summary>
        Edit,
        /// <summary>選択中</summary>
        Selected
    }
}
