/*
 * Loads a contact's picture into Icon, trying the per-account image cache first and otherwise
 * fetching bytes from the account's chat session and caching them. After a session attempt a
 * default icon is stored, which makes later calls return at once.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using WeChat.Code;
using WeChat.Properties;
using WeChat.Services;

namespace WeChat.Models
{
	public partial class WXUser
	{
		private void LoadIcon()
		{
			try
			{
				if (this.fallbackIcon != null)
				{
					return;
				}
				// Key joins the owner's cache key with FileId and a table string, so accounts keep
				// separate entries.
				string text = (string)BuildCacheKey(GetOwnerCacheKey(this.Owner), this.FileId + (string)LookupString(2454));
				if (DataIO.IsImageCache(text))
				{
					try
					{
						this.Icon = Image.FromStream(new MemoryStream(DataIO.ReadCache(text)));
					}
					catch (Exception ex)
					{
						LogHelper.Log("图片读取失败：" + ex.ToString(), true);
					}
				}
				else
				{
					// Random 500–1500 ms pause before each session request.
					Thread.Sleep(new Random().Next(500, 1500));
					byte[] array = null;
					ChatService chatService = ChatService.GetChatService(this.Owner);
					// "@@" ids are treated as groups here and when the default icon is chosen.
					if (this.iconSource.StartsWith("@@"))
					{
						array = chatService.GetGroupIcon(this.iconSource, this.Seq);
					}
					else if (this.iconSource.StartsWith("mp."))
					{
						array = chatService.GetMPIcon(this.iconSource, this.Seq);
					}
					else
					{
						array = chatService.GetMPIcon(this.iconSource, this.Seq);
					}
					if (array != null)
					{
						this.Icon = Image.FromStream(new MemoryStream(array));
						if (!DataIO.IsImageCache(text))
						{
							DataIO.WriteCache(Image.FromStream(new MemoryStream(array)), text, CacheType.Image);
						}
					}
					// Set even after a successful fetch.
					if (this.fallbackIcon == null)
					{
						this.fallbackIcon = (this.iconSource.StartsWith("@@") ? Resources.DefaultGroupIcon : Resources.DefaultIcon);
					}
				}
			}
			catch (Exception ex2)
			{
				LogHelper.Log("图片读取失败：" + ex2.ToString(), true);
			}
			finally
			{
				// Runs on every path, including the early return.
				this.iconLoading = false;
			}
		}

		internal static object LookupString(int b)
		{
			return StringTable.StringLookup.GetString(b);
		}
	}
}
