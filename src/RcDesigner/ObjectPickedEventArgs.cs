/*
 * Carries a pick result to event handlers: the picked ID, the buffers matched to it and whether it
 * was a right click. All three are set at construction and exposed read-only.
 */
using SYRALIO;
using OpenTK.Mathematics;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RcDesigner
{
    // Picking結果を通知するイベント引数
    public class ObjectPickedEventArgs : EventArgs
    {
        /// <summary>
        /// Every constructor overwrites this initializer, so PickId can be null when the caller
        /// passes null.
        /// </summary>
        private int? m_PickId = 0; // クリックで特定されたオブジェクトID (ヒットしなければ0）
        private List<BufferGLX> m_SelectedBuffers = null; // IDで特定されたバッファ
        private bool m_IsRightClick = false; // 右クリックフラグ

        public ObjectPickedEventArgs(int? pickId, List<BufferGLX> selectedBuffers, bool isRightClick)
        {
            m_PickId = pickId;
            m_SelectedBuffers = selectedBuffers;
            m_IsRightClick = isRightClick;
        }

        /// <summary>
        /// This form leaves m_IsRightClick at its false initializer.
        /// </summary>
        public ObjectPickedEventArgs(int? pickId, List<BufferGLX> selectedBuffers)
        {
            m_PickId = pickId;
            m_SelectedBuffers = selectedBuffers;
        }

        public int? PickId
        {
            get { return m_PickId; }
        }

        public List<BufferGLX> SelectedBuffers
        {
            get { return m_SelectedBuffers; }
        }

        public bool IsRightClick
        {
            get { return m_IsRightClick; }
        }
    }
}
