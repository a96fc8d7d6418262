namespace RcDesigner
{
    /// <summary>
    /// 選択中のコマンド
    /// </summary>
    public enum SelectedCommandEnum
    {
        /// <summary>追加</summary>
        Add,
        /// <summary>編集</summary>
        Edit,
        /// <summary>移動</summary>
        Move,
        /// <summary>複写</summary>
        Copy,
        /// <summary>削除</summary>
        Delete
    }
}
