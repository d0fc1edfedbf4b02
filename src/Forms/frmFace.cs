namespace WeChat.Forms
{
    /// <summary>
    /// 表情: the face picker layer; OnSelectFace hands on the chosen face.
    /// </summary>
    public class frmFace : FloatLayerBase
    {
        public event SelctChatFaceHandler OnSelectFace;

        public frmFace()
        {
            Size = new System.Drawing.Size(300, 160);
        }

        protected void SelectFace(string face)
        {
            if (OnSelectFace != null)
                OnSelectFace(face);
            Close();
        }
    }
}
