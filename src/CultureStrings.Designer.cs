namespace QuaneRen.MP2003.MobileDataServer {
    using System;
    using System.Reflection;
    
    
    /// <summary>
    ///   Класс ресурса со строгой типизацией для поиска локализованных строк и т.д.
    /// </summary>
    // Этот класс создан автоматически генератором ресурсов StronglyTypedResourceBuilder
    // с помощью таких средств, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ReSX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CultureStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CultureStrings() {
        }
        
        /// <summary>
        ///   Возвращает кэшированный экземпляр ResourceManager, использованный этим классом.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuaneRen.MP2003.MobileDataServer.CultureStrings", typeof(CultureStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Замещает свойство CurrentUICulture текущего потока для всех
        ///   обращений к ресурсу с помощью этого класса ресурса со строгой типизацией.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый профиль подключения.
        /// </summary>
        internal static string AddConnectionCaption {
            get {
                return ResourceManager.GetString("AddConnectionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редактирование профиля подключения.
        /// </summary>
        internal static string ChangeConnectionCaption {
            get {
                return ResourceManager.GetString("ChangeConnectionCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Отменить редактирование?.
        /// </summary>
        internal static string ChangesCancelConfirm {
            get {
                return ResourceManager.GetString("ChangesCancelConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Очистить все связи с мобильными клиентами, подключенными к выбранному серверу? Чтобы очистить только связи клиента, используйте опцию &quot;Очистить связи&quot; настроек клиента..
        /// </summary>
        internal static string ClearAllSAreaQuestion {
            get {
                return ResourceManager.GetString("ClearAllSAreaQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить мобильный клиент из списка?.
        /// </summary>
        internal static string ClearSAreaQuestion {
            get {
                return ResourceManager.GetString("ClearSAreaQuestion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Клиент с таким ID уже зарегистрирован., или подобный (100 символов или меньше).
        /// </summary>
        internal static string ClientAlredyExists {
            get {
                return ResourceManager.GetString("ClientAlredyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Регистрация нового клиента.
        /// </summary>
        internal static string ClientCreateCaption {
            get {
                return ResourceManager.GetString("ClientCreateCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Редактирование клиента.
        /// </summary>
        internal static string ClientEditCaption {
            get {
                return ResourceManager.GetString("ClientEditCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Клиент с указанным ID не зарегистрирован..
        /// </summary>
        internal static string ClientIdNotFound {
            get {
                return ResourceManager.GetString("ClientIdNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить выбранного клиента?{0}Будут удалены все его ссылки на профили синхронизации..
        /// </summary>
        internal static string ConfirmClientRemove {
            get {
                return ResourceManager.GetString("ConfirmClientRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Удалить выбранный профиль подключения?.
        /// </summary>
        internal static string ConfirmConnectionRemove {
            get {
                return ResourceManager.GetString("ConfirmConnectionRemove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Подключение к БД....
        /// </summary>
        internal static string ConnectingToDB {
            get {
                return ResourceManager.GetString("ConnectingToDB", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Список подключений.
        /// </summary>
        internal static string ConnectionsLabel {
            get {
                return ResourceManager.GetString("ConnectionsLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на по дням.
        /// </summary>
        internal static string Day {
            get {
                return ResourceManager.GetString("Day", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Выполнить очистку БД согласно параметру &quot;Оставлять журнал синхронизации за последние&quot;?.
        /// </summary>
        internal static string DBCleanupConfirm {
            get {
                return ResourceManager.GetString("DBCleanupConfirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка соединения с БД.
        /// </summary>
        internal static string DBConnectionError {
            get {
                return ResourceManager.GetString("DBConnectionError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ожидание соединения с БД.
        /// </summary>
        internal static string DBConnectionWaiting {
            get {
                return ResourceManager.GetString("DBConnectionWaiting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Ошибка БД.
        /// </summary>
        internal static string DBError {
            get {
                return ResourceManager.GetString("DBError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текущая версия БД ниже указанной..
        /// </summary>
        internal static string DBLocalVersionLess {
            get {
                return ResourceManager.GetString("DBLocalVersionLess", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Текущая версия БД выше указанной..
        /// </summary>
        internal static string DBLocalVersionMore {
            get {
                return ResourceManager.GetString("DBLocalVersionMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не указано имя пользователя..
        /// </summary>
        internal static string DBLoginEmpty {
            get {
                return ResourceManager.GetString("DBLoginEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не указано имя БД..
        /// </summary>
        internal static string DBNameEmpty {
            get {
                return ResourceManager.GetString("DBNameEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не указан сервер БД..
        /// </summary>
        internal static string DBServerEmpty {
            get {
                return ResourceManager.GetString("DBServerEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недопустимый тип базы данных..
        /// </summary>
        internal static string DBTypeInvalid {
            get {
                return ResourceManager.GetString("DBTypeInvalid", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Идет проверка версий БД....
        /// </summary>
        internal static string DBUpdateChecking {
            get {
                return ResourceManager.GetString("DBUpdateChecking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление выполнено..
        /// </summary>
        internal static string DBUpdated {
            get {
                return ResourceManager.GetString("DBUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Обновление БД....
        /// </summary>
        internal static string DBUpdateing {
            get {
                return ResourceManager.GetString("DBUpdateing", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Неверный путь к БД..
        /// </summary>
        internal static string DSLocationIncorrect {
            get {
                return ResourceManager.GetString("DSLocationIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не выбран профиль синхронизации..
        /// </summary>
        internal static string DSSyncProfileNotSelected {
            get {
                return ResourceManager.GetString("DSSyncProfileNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Профиль мобильного клиента.
        /// </summary>
        internal static string EditSAreaCaption {
            get {
                return ResourceManager.GetString("EditSAreaCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Недопустимое значение..
        /// </summary>
        internal static string IncorrectedValue {
            get {
                return ResourceManager.GetString("IncorrectedValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на IP-адрес удаленного клиента, или подобный (200 символов или меньше).
        /// </summary>
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на irdastream://, или подобный (200 символов или меньше).
        /// </summary>
        internal static string IrDAConnectionString {
            get {
                return ResourceManager.GetString("IrDAConnectionString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сервер уже запущен..
        /// </summary>
        internal static string MDSAlredyStarted {
            get {
                return ResourceManager.GetString("MDSAlredyStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Перезапустить ПМД для запуска сервера?.
        /// </summary>
        internal static string MDSReboot {
            get {
                return ResourceManager.GetString("MDSReboot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Мобильный сервер запущен..
        /// </summary>
        internal static string MDSStarted {
            get {
                return ResourceManager.GetString("MDSStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Сервер остановлен..
        /// </summary>
        internal static string MDSStoped {
            get {
                return ResourceManager.GetString("MDSStoped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на за последние месяцы.
        /// </summary>
        internal static string Month {
            get {
                return ResourceManager.GetString("Month", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Новый профиль мобильного клиента.
        /// </summary>
        internal static string NewSAreaCaption {
            get {
                return ResourceManager.GetString("NewSAreaCaption", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Введённый пароль не совпадает с паролем подтверждения..
        /// </summary>
        internal static string PasswordMismatch {
            get {
                return ResourceManager.GetString("PasswordMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Требуется перезагрузка для применения изменений..
        /// </summary>
        internal static string RebootNeeded {
            get {
                return ResourceManager.GetString("RebootNeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Файл настроек удаленного управления не найден..
        /// </summary>
        internal static string RemotingSettingsFileNotFound {
            get {
                return ResourceManager.GetString("RemotingSettingsFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Указанный ID уже есть в списке..
        /// </summary>
        internal static string SAreaAlreadyInList {
            get {
                return ResourceManager.GetString("SAreaAlreadyInList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Не указан ID профиля мобильного клиента..
        /// </summary>
        internal static string SAreaIDEmpty {
            get {
                return ResourceManager.GetString("SAreaIDEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на ID должен быть только числовым.
        ///ID не может превышать 65635..
        /// </summary>
        internal static string SAreaMustBeNumeric {
            get {
                return ResourceManager.GetString("SAreaMustBeNumeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Необходимо выбрать период запуска..
        /// </summary>
        internal static string SchedulerPeriodNotSelected {
            get {
                return ResourceManager.GetString("SchedulerPeriodNotSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Хранение журнала синхронизации должно быть больше 0..
        /// </summary>
        internal static string SettingsIncorrect {
            get {
                return ResourceManager.GetString("SettingsIncorrect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск сервера....
        /// </summary>
        internal static string Starting {
            get {
                return ResourceManager.GetString("Starting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Запуск мобильного сервера....
        /// </summary>
        internal static string StartingService {
            get {
                return ResourceManager.GetString("StartingService", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Остановка сервера....
        /// </summary>
        internal static string Stoping {
            get {
                return ResourceManager.GetString("Stoping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Параметры синхронизации.
        /// </summary>
        internal static string SynchronizationLabel {
            get {
                return ResourceManager.GetString("SynchronizationLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на неизвестный тип БД..
        /// </summary>
        internal static string UnknownDBType {
            get {
                return ResourceManager.GetString("UnknownDBType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на неизвестный тип подключения..
        /// </summary>
        internal static string UnknownProfileID {
            get {
                return ResourceManager.GetString("UnknownProfileID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение должно быть больше 0..
        /// </summary>
        internal static string ValueMustBeGraterZero {
            get {
                return ResourceManager.GetString("ValueMustBeGraterZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение должно быть не отрицательным..
        /// </summary>
        internal static string ValueMustBeNonNegative {
            get {
                return ResourceManager.GetString("ValueMustBeNonNegative", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Значение должно быть только числовым..
        /// </summary>
        internal static string ValueMustBeNumeric {
            get {
                return ResourceManager.GetString("ValueMustBeNumeric", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на версия.
        /// </summary>
        internal static string Version {
            get {
                return ResourceManager.GetString("Version", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Внимание.
        /// </summary>
        internal static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на по неделям.
        /// </summary>
        internal static string Week {
            get {
                return ResourceManager.GetString("Week", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Ищет локализованную строку, похожую на Указано неверное значение периода синхронизации..
        /// </summary>
        internal static string WrongUpdateInterval {
            get {
                return ResourceManager.GetString("WrongUpdateInterval", resourceCulture);
            }
        }
    }
}
