namespace WeChat.Code
{
    /// <summary>
    /// Values are explicit, so stored or compared numbers stay fixed if members move; none is 0 and
    /// is what an unset ActType field holds.
    /// </summary>
    public enum ActType
    { 

        /// <summary>
        /// 空
        /// </summary>
        none=0,

        /// <summary>
        /// 添加
        /// </summary>
        add=1,

        /// <summary>
        /// 编辑
        /// </summary>
        edit=2,

        /// <summary>
        /// 删除
        /// </summary>
        del=3
    }

    /// <summary>
    /// 发送的快捷键
    /// </summary>
    public enum SendShortCut
    {

        /// <summary>
        /// 只按Enter键
        /// </summary>
        enter,

        /// <summary>
        /// Ctrl+Enter
        /// </summary> 
        ctrlenter

    }

    /// <summary>
    /// 待机提醒
    /// </summary>
    public enum Remind
    {

        /// <summary>
        /// 访客进入网站
        /// </summary>
        VisitorEnterWebsite,

        /// <summary>
        /// 访客进入咨询队列
        /// </summary>
        VisitorEnterChatQueue,

        /// <summary>
        /// 新的会话
        /// </summary>
        NewChat,

        /// <summary>
        /// 接收到访客的信息
        /// </summary>
        ReceiveVisitorMsg,
        /// <summary>
        /// 接收到客服信息
        /// </summary>
        ReceiveOperaotrMsg,

        /// <summary>
        /// 客服上线
        /// </summary>
        OperatorOnLine,

        /// <summary>
        /// 客服下线
        /// </summary> 
        OperatorOffLine,

        /// <summary>
        /// 接收到系统消息
        /// </summary>
        ReceiveSystemMsg,

        /// <summary>
        /// 接收到群组消息
        /// </summary>
        ReceiveGroupMsg

    }


    /// <summary>
    /// 操作的命令
    /// </summary>
    public enum OperateCMD
    {

        /// <summary>
        /// 添加
        /// </summary>
        Add,

        /// <summary>
        /// 删除
        /// </summary>
        Delete,

        /// <summary>
        /// 编辑
        /// </summary>
        Edit,

        /// <summary>
        /// 保存
        /// </summary>
        Save,

        /// <summary>
        /// 查询
        /// </summary>
        Search,

        /// <summary>
        /// 什么都没做
        /// </summary>
        None

    }

    /// <summary>
    /// 会话列表节点类型
    /// </summary>
    public enum ChattingListNodeType
    {
        /// <summary>
        /// unknown is -1, below the 0 to 7 range, so it cannot collide with a real node type. Each
        /// value is pinned and inserting a member renumbers nothing.
        /// </summary>
        unknown = -1,
        rootnode = 0,
        infonode = 1,
        chattingnode = 2,
        shiftingnode = 3,
        invitingnode = 4,
        insiderchattingnode = 5,
        guestnode = 6,
        infoitemnode = 7
    }

    /// <summary>
    /// 方向
    /// </summary>
    public enum Direction
    {
        /// <summary>
        /// No explicit values, so Up to Right are 0 to 3 in declared order. Reordering changes
        /// their numbers.
        /// </summary>
        Up,
        Down,
        Left,
        Right
    }

    /// <summary>
    /// 导入模式
    /// </summary>
    public enum ImportMode
    {
        /// <summary>
        /// ignore is 0 and therefore the default mode for an unset field.
        /// </summary>
        ignore,
        importall
    }
}
