using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Helpers.Resources;

namespace Jalnora.Common.Helpers.Protection
{
	/// <summary>
	/// Исключение библиотеки авторизации
	/// </summary>
	public class ProtectException : Exception
	{
		/// <summary>
		/// Конструктор обычный
		/// </summary>
		/// <param name="message">Описание ошибки</param>
		public ProtectException(string message)
			: base(message)
		{
		}
	}

	/// <summary>
	/// Класс для хранения информации о лицензии
	/// </summary>
	public class LicenseInfo
	{
		/// <summary>
		/// Shows ErrorText whenever IsAuthorized is false.
		/// </summary>
		public string Status { get { return (this.IsAuthorized) ? Messages.Authorized : this.ErrorText; } }

		/// <summary>
		/// Counts RemainDays from today, so 10 days left on the 1st gives the 11th. Licenses not
		/// limited by days get DateTime.MaxValue.
		/// </summary>
		public DateTime EndDate { get { return (this.IsLimitedByDays) ? DateTime.Today + new TimeSpan(this.RemainDays, 0, 0, 0) : DateTime.MaxValue; } }

		public byte ProductId;				// Номер продукта
		public byte VersionId;				// Номер версии продукта
		public byte RunLevel;				// Уровень запуска продукта
		public ushort LicenseId;			// Номер лицензии (для продукта и уровня запуска)
		public string ProductName;			// Наименование продукта
		public bool IsAuthorized;			// Разрешение выполняться
		public bool IsLimitedByDays;		// Является ли лицензия временной
		public bool IsLimitedByRuns;		// Лицензия на количество запусков
		public int RemainDays;				// Осталось дней
		public int ValidDays;				// Действует дней (от начальной даты)
		public int RemainRuns;				// Осталось запусков
		public int ValidRuns;				// Действует запусков
		public int ErrorCode;				// Код ошибки
		public string ErrorText;			// Текст ошибки
		public DateTime StartDate;			// Дата начала
		public IList<string> Keys = new List<string>();

		public int Copies;
		public byte Flags;
		public string UninstallCode;
		public string UpgradeCode;

		private string m_SiteCode;
		private const byte LicKeyInfoFlag_TYPE_USERS = 128;

		public string SiteCode
		{
			get
			{
				// A null result is fetched again on the next read. An empty one stays cached and
				// throws on every read.
				if (m_SiteCode == null)
				{
					m_SiteCode = AuthorizationHelper.GetSiteCode(this.ProductId, this.VersionId);
				}

				if (string.IsNullOrEmpty(m_SiteCode))
				{
					throw new ProtectException("Error getting SiteCode:\r\n" +
						AuthorizationHelper.GetErrorText(0));
				}

				return m_SiteCode;
			}
		}

		/// <summary>
		/// Counted from StartDate with ValidDays, unlike EndDate, which counts RemainDays from
		/// today. The two can differ.
		/// </summary>
		public DateTime ExpirationDate
		{
			get { return StartDate.AddDays(ValidDays); }
		}

		public bool IsLegacy
		{
			// VersionId 15 or lower counts as legacy.
			get { return VersionId <= 15; }
		}

		public bool IsConcurrent
		{
			// Concurrent when bit 128 of Flags is clear. Flags 0x01 is concurrent, while 0x81 is
			// not.
			get { return (Flags & LicKeyInfoFlag_TYPE_USERS) == 0; }
		}
	}
}
