using System;

namespace WeChat.Code
{
    /// <summary>
    /// Each member is one bit of a long, so roles combine with | and are tested with HasFlag or
    /// &amp;.
    /// </summary>
    [Flags]
    public enum Permission:long
    {
        /// <summary>
        /// 游客
        /// </summary>
        None = 0,

        /// <summary>
        /// 访客
        /// </summary>
        Bit0 = 1,

        /// <summary>
        /// 会员
        /// </summary>
        Bit1 = 2,

        /// <summary>
        /// 封禁的会员
        /// </summary>
        Bit2 = 4,

        /// <summary>
        /// 邮箱验证用户
        /// </summary>
        Bit3 = 8,

        /// <summary>
        /// VIP会员
        /// </summary>
        Bit4 = 16,

        /// <summary>
        /// 资料库管理员
        /// </summary>
        Bit5 = 32,

        /// <summary>
        /// 文章 CMS 管理员
        /// </summary>
        Bit6 = 64,

        /// <summary>
        /// 论坛管理员
        /// </summary>
        Bit7 = 128,

        /// <summary>
        /// 系统管理员
        /// </summary>
        Bit8 = 256,

        /// <summary>
        /// 超级管理员
        /// </summary>
        Bit9 = 512,

        /// <summary>
        /// 联盟商家
        /// </summary>
        Bit10 = 1024,

        /// <summary>
        /// 联盟管理
        /// </summary>
        Bit11 = 2048,

        /// <summary>
        /// Bit12 to Bit14 carry no description but still count in All.
        /// </summary>
        Bit12 = 4096,

        Bit13 = 8192,

        Bit14 = 16384,

        /// <summary>
        /// 论坛版主
        /// </summary>
        Bit15 = 32768,

        /// <summary>
        /// Adding equals OR here only because no two bits overlap. The sum is 65535, bits 0 to 15;
        /// None adds 0.
        /// </summary>
        All = None + Bit0 + Bit1 + Bit2 + Bit3 + Bit4 + Bit5 + Bit6 + Bit7 + Bit8 + Bit9 + Bit10 + Bit11 + Bit12 + Bit13 + Bit14 + Bit15

    }

    /// <summary>
    /// Bit3 is not declared, yet All = 63 = 1+2+4+8+16+32 includes value 8.
    /// </summary>
    [Flags]
    public enum SitePermission : long
    {
        None = 0,
        Bit0 = 1,
        Bit1 = 2,
        Bit2 = 4,
        Bit4 = 16,
        Bit5 = 32,
        All = 63
    }


}
