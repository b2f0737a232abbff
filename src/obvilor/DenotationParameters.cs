/*
 * Holds the Russian-language display texts for the connection and settings screens as public
 * static fields that are not readonly, so any code can replace them. The arrays hold variants
 * chosen by an index.
 */
using System.Diagnostics.Contracts;

namespace obvilor
{
	public class DenotationParameters
	{
		/// <summary>
		/// DsbName, DsaName and the other three-entry arrays accept indexes 0 to 2, and in each of
		/// them the second and third entries are identical.
		/// </summary>
		public static string[] DsbName = {"СД Основная", "Диспетчерское ПО", "Диспетчерское ПО"};
		public static string DsbNameLogger = "RS1-TCP1";
		public static string[] DsaName = {"СД Дополнительная", "Дополнительное", "Дополнительное"};
		public static string DsaNameLogger = "RS2-TCP2";
		public static string[] SvcIdName = {"ID службы", "ID ПО", "ID ПО"};
		public static string[] RsvInetProviderName = {"Интернет-провайдер (СД)", "Интернет-провайдер (ПО)", "Интернет-провайдер (ПО)"};
		public static string[] MdmDiagRsBName = {"RS (до соединения с СД)", "RS (до соединения с ПО)", "RS (до соединения с ПО)"};
		public static string[] MdmNoDataRebootTOName = {"Перезагружать Модем, если нет подключения от СД в течение", "Перезагружать Модем, если нет подключения от ПО в течение", "Перезагружать Модем, если нет подключения от ПО в течение"};
		public static string[] DsaGroupName = {"Службы Данных (СД) Дополнительная", "Диспетчерское ПО дополнительное", "Диспетчерское ПО дополнительное"};
		/// <summary>
		/// PortName has only two entries, so an index of 2, which works for the arrays above,
		/// throws here.
		/// </summary>
		public static string[] PortName = {"Порт подключения для ВСЕХ Модемов", "Начальный порт"};
		
		
		/// <summary>
		/// \r\n breaks a title into lines, so these labels span two or three lines.
		/// </summary>
		public static string Title1RSPrirotec = "Доступ Диспетчерского ПО\r\nк RS-порту модема через TCP-порт СД";
		public static string Title1RSLogger = "Состояние подключений:\r\nМодема к TCP-порту СД (RS-TCP)\r\nДиспетчерского ПО к СД (RS-ДПО)";
		public static string Title1ModemSettingsPrirotec = "Доступ Диспетчерского ПО (ДПО)\r\nк RS-порту модема через TCP-порт СД";
		public static string Title1ModemSettingsNoPrirotec = "Подключение к Диспетчерскому ПО";
		public static string Title1RS1ModemSettingsLogger = "RS1-ДПО";
		public static string Title1RS2ModemSettingsLogger = "RS2-ДПО";
		public static string Title1RSUserClient = "TCP-порт для подключения Модема\r\nк Диспетчерскому ПО";
		public static string Title1RSEmpty = ""; //пустая строка
		public static string Title1RSUserServer = "Статический IP-адрес Модема \r\nдля подключения Диспетчерского ПО";

		/// <summary>
		/// The Title2 fields are short headers for the RS1 and RS2 variants, and the Empty ones
		/// hold a single space.
		/// </summary>
		public static string Title2RS1Prirotec = "RS1";
		public static string Title2RS1AutoModem = "RS-485/232";
		public static string Title2RS1NoPrirotec = "Основное";
		public static string Title2RS1Empty = " ";
		public static string Title2RS1Logger = "RS1-TCP1..RS1-ДПО";

		public static string Title2RS2Prirotec = "RS2 (RS-232)";
		public static string Title2RS2NoPrirotec = "Дополнительное";
		public static string Title2RS2Empty = " ";
		public static string Title2RS2Logger = "RS2-TCP2..RS2-ДПО";

		/// <summary>
		/// There are two texts for the label of the data-service configuration update.
		/// </summary>
		public static string TitleUpdateLabelText1 = "Удаленно обновить конфигурацию Службы Данных";
		public static string TitleUpdateLabelText2 = "Обновить конфигурацию Службы Данных";
	}
}
