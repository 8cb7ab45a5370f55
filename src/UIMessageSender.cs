using System.Threading;

namespace QuaneRen.MP2003.MobileDataServer
{
	/// <summary>
	/// Передача сообщений в поток интерфейса.
	/// </summary>
	internal class UIMessageSender
	{
		private static readonly UIMessageSender instance = new UIMessageSender();
		private SynchronizationContext context;

		private UIMessageSender()
		{
		}

		internal static UIMessageSender Instance()
		{
			return instance;
		}

		/// <summary>
		/// Привязывает отправителя к потоку интерфейса, из которого вызван метод.
		/// </summary>
		internal void Initialize()
		{
			context = SynchronizationContext.Current;
		}
	}
}
