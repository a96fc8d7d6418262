/*
 * Event data carried by the drawing panel's events: the index of a selected or newly drawn object,
 * and the numeric result of a measurement. ObjectSelectedEventArgs derives from CancelEventArgs,
 * so a handler can set Cancel, which starts as false.
 */
using System;
using System.ComponentModel;

namespace SYRALIO
{
    /// <summary>
    /// オブジェクトを選択した時のイベントデータ。Indexはイベントの種類のコレクション内の位置、
    /// 後続のダイアログが取り消された時は受け手がCancelをtrueにする
    /// </summary>
    public class ObjectSelectedEventArgs : CancelEventArgs
    {
        private int m_Index;

        public ObjectSelectedEventArgs(int index)
        {
            // The index is fixed at construction; Index has no setter.
            m_Index = index;
        }
        public int Index
        {
            get { return m_Index; }
        }
    }

    /// <summary>
    /// オブジェクトを描画した時のイベントデータ。Indexは追加したオブジェクトのコレクション内の位置
    /// </summary>
    public class ObjectDrawnEventArgs : EventArgs
    {
        private int m_Index;

        public ObjectDrawnEventArgs(int index)
        {
            // Index points at the added object's position in its collection.
            m_Index = index;
        }
        public int Index
        {
            get { return m_Index; }
        }
    }

    /// <summary>
    /// 計測が終わった時のイベントデータ。Resultは距離(mm)、角度(度)または面積(mm2)、平行でない2線の距離は-1
    /// </summary>
    public class FinishMeasuringEventArgs : EventArgs
    {
        private float m_Result;

        public FinishMeasuringEventArgs(float result)
        {
            // A value of -1 stands for two non-parallel lines, so a negative result needs checking
            // before it is shown as a distance.
            m_Result = result;
        }
        public float Result
        {
            get { return m_Result; }
        }
    }
}
