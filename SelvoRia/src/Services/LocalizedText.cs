/*
 * Looks up user-interface text by key for one display language, which is fixed when the object is
 * built. The constructor takes the two-letter language code from a culture and picks a primary
 * table, falling back to English when that language has none. The string indexer then walks a
 * fixed chain. It tries the primary table, this language's gap table and six TryGet tables, then
 * English. Each named property passes its own name as the key. The two dictionaries here are
 * static and shared by all instances. An instance holds only its code and a reference to one
 * table, so nothing changes after construction.
 */
namespace SelvoRia.Services;

/// <summary>
/// The language is read only at construction. A later change to CurrentUICulture does not reach an
/// existing instance, so switching language means building a new one.
/// </summary>
public sealed class LocalizedText
{
    /// <summary>
    /// Keeps the culture's code even when Languages has no table for it. Every lookup after the
    /// first step uses this value. For an unsupported language such as nl, those steps query nl and
    /// miss, while _current already points at the English table.
    /// </summary>
    private readonly string _languageName;
    /// <summary>
    /// Holds the chosen primary table, or the English one. It is never null, because Languages
    /// always contains en. It is a reference to the shared static dictionary rather than a copy, so
    /// a write to it would be seen by every instance.
    /// </summary>
    private readonly Dictionary<string, string> _current;

    /// <summary>
    /// Reads CurrentUICulture once, at this moment. For example, on a thread whose UI culture is
    /// de-DE this selects the German table.
    /// </summary>
    public LocalizedText() : this(System.Globalization.CultureInfo.CurrentUICulture) { }

    /// <summary>
    /// A null culture fails at the next line with NullReferenceException.
    /// </summary>
    public LocalizedText(System.Globalization.CultureInfo culture)
    {
        // Drops the region, so regional variants share one table. pt-BR and pt-PT both give pt,
        // and zh-Hans and zh-Hant both give zh. The invariant culture gives iv, which has no table
        // and therefore ends up with English.
        _languageName = culture.TwoLetterISOLanguageName;
        // The outer dictionaries compare codes with OrdinalIgnoreCase, so the letter case of the
        // code does not matter. Example: fr-CA gives fr and the French table. nl-NL gives nl,
        // which misses, so _current becomes the English table while _languageName stays nl.
        _current = Languages.TryGetValue(_languageName, out var localized) ? localized : Languages["en"];
    }

    /// <summary>
    /// Returns the first hit from nine steps in fixed order: primary table, LocalizedFallbacks for
    /// this code, the six TryGet tables asked with the same code, English LocalizedFallbacks, and
    /// finally Languages["en"][key]. The last step is a plain indexer, so a key found nowhere
    /// throws KeyNotFoundException. A null key throws ArgumentNullException at the first
    /// TryGetValue. The inner tables use the default case-sensitive ordinal comparer, so keys must
    /// match exactly. Nothing is cached, and every call repeats the walk from the top.
    /// </summary>
    public string this[string key] =>
        _current.TryGetValue(key, out var value) ? value :
        LocalizedFallbacks.TryGetValue(_languageName, out var localizedFallbacks) && localizedFallbacks.TryGetValue(key, out string? localizedValue) ? localizedValue :
        AdvancedTranslations.TryGet(_languageName, key, out string? advancedValue) ? advancedValue :
        BlockListTranslations.TryGet(_languageName, key, out string? blockListValue) ? blockListValue :
        LoginRetryTranslations.TryGet(_languageName, key, out string? loginRetryValue) ? loginRetryValue :
        Ipv6WarningTranslations.TryGet(_languageName, key, out string? ipv6WarningValue) ? ipv6WarningValue :
        ConnectionStatusTranslations.TryGet(_languageName, key, out string? connectionStatusValue) ? connectionStatusValue :
        DiagnosticsTranslations.TryGet(_languageName, key, out string? diagnosticsValue) ? diagnosticsValue :
        LocalizedFallbacks["en"].TryGetValue(key, out string? fallbackValue) ? fallbackValue :
        Languages["en"][key];

    private static readonly Dictionary<string, Dictionary<string, string>> LocalizedFallbacks =
        new(StringComparer.OrdinalIgnoreCase)
        {
            ["en"] = new()
            {
                ["Disconnecting"] = "Disconnecting...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard",
                ["ProtocolOpenVpn"] = "OpenVPN",
                ["ProtocolTlsHttps"] = "TLS HTTPS",
                ["ProtocolTlsSmtp"] = "TLS SMTP"
            },
            ["zh"] = new()
            {
                ["Disconnecting"] = "正在断开连接...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["hi"] = new()
            {
                ["Disconnecting"] = "डिस्कनेक्ट हो रहा है...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["es"] = new()
            {
                ["Disconnecting"] = "Desconectando...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["fr"] = new()
            {
                ["Disconnecting"] = "Déconnexion...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["ar"] = new()
            {
                ["Disconnecting"] = "جارٍ قطع الاتصال...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["bn"] = new()
            {
                ["Disconnecting"] = "বিচ্ছিন্ন হচ্ছে...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["ru"] = new()
            {
                ["Disconnecting"] = "Отключение...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["pt"] = new()
            {
                ["Disconnecting"] = "Desconectando...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["ur"] = new()
            {
                ["Disconnecting"] = "ڈس کنیکٹ ہو رہا ہے...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["id"] = new()
            {
                ["Disconnecting"] = "Memutuskan...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["de"] = new()
            {
                ["Disconnecting"] = "Trennen...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["ja"] = new()
            {
                ["Disconnecting"] = "切断中...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["sw"] = new()
            {
                ["Disconnecting"] = "Inakatisha...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["mr"] = new()
            {
                ["Disconnecting"] = "डिस्कनेक्ट होत आहे...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["te"] = new()
            {
                ["Disconnecting"] = "డిస్\u200Cకనెక్ట్ అవుతోంది...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["tr"] = new()
            {
                ["Disconnecting"] = "Bağlantı kesiliyor...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["ta"] = new()
            {
                ["Disconnecting"] = "துண்டிக்கிறது...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["vi"] = new()
            {
                ["Disconnecting"] = "Đang ngắt kết nối...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            },
            ["ko"] = new()
            {
                ["Disconnecting"] = "연결 해제 중...",
                ["ProtocolIpSec"] = "IPSec",
                ["ProtocolFlowTcp"] = "FlowTCP",
                ["ProtocolWireGuard"] = "WireGuard"
            }
        };

    /// <summary>
    /// Holds the primary tables, one per language; the constructor selects one per instance. The en
    /// entry must stay, because both the constructor and the indexer's last step index it directly
    /// and would throw KeyNotFoundException without it. All twenty languages share the same set of
    /// about thirty keys. Only en also carries Disconnecting, SortByPing, Favorite,
    /// ProtocolUnavailable and ConnectionTestsUnavailable, so other languages reach those through
    /// later steps. A key added for one language needs an English entry too, or other languages can
    /// run off the end of the chain.
    /// </summary>
    private static readonly Dictionary<string, Dictionary<string, string>> Languages =
        new(StringComparer.OrdinalIgnoreCase)
        {
            ["en"] = new()
            {
                ["SignInToConnect"] = "Sign in to connect", ["Email"] = "Email", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "Password", ["Login"] = "Login", ["SignUp"] = "Sign up", ["Connect"] = "Connect",
                ["Disconnect"] = "Disconnect", ["Connected"] = "Connected", ["Connecting"] = "Connecting...",
                ["Disconnecting"] = "Disconnecting...", ["Disconnected"] = "Disconnected", ["ConnectionFailed"] = "Connection failed", ["RemoteDns"] = "Remote DNS",
                ["Logout"] = "Logout", ["LogOut"] = "Log out", ["ServerLocation"] = "Server location", ["SelectServer"] = "Select a server",
                ["RefreshServers"] = "Refresh servers", ["SortByPing"] = "Sort by ping", ["Favorite"] = "Favorite",
                ["Back"] = "Back", ["OpenSelvoRia"] = "Open SelvoRia", ["Exit"] = "Exit",
                ["CouldNotReach"] = "Could not reach the SelvoRia service. Check your internet connection.",
                ["LoginFailed"] = "Login failed.", ["LoginError"] = "Login error: ", ["CouldNotLoadServers"] = "Could not load servers: ",
                ["PleaseSelectServer"] = "Please select a server first.", ["TlsSpoof"] = "TLS Spoof",
                ["PleaseVerifyEmail"] = "Please verify your email address", ["IncorrectCredentials"] = "Incorrect username or password",
                ["ProtocolUnavailable"] = "This protocol is temporarily unavailable. Please choose another.",
                ["ConnectionTestsUnavailable"] = "Connection diagnostics are temporarily unavailable.",
                ["ConnectionFailedTips"] = "A few things to try:\n• Select a server close to you.\n• Try a different protocol.\n\nNeed help? Try the connection helper in Advanced Settings."
            },
            ["zh"] = new()
            {
                ["SignInToConnect"] = "登录以连接", ["Email"] = "电子邮件", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "密码", ["Login"] = "登录", ["SignUp"] = "注册", ["Connect"] = "连接",
                ["Disconnect"] = "断开连接", ["Connected"] = "已连接", ["Connecting"] = "正在连接...",
                ["Disconnected"] = "已断开连接", ["ConnectionFailed"] = "连接失败", ["RemoteDns"] = "远程 DNS",
                ["Logout"] = "退出登录", ["LogOut"] = "退出登录", ["ServerLocation"] = "服务器位置", ["SelectServer"] = "选择服务器",
                ["RefreshServers"] = "刷新服务器", ["Back"] = "返回", ["OpenSelvoRia"] = "打开 SelvoRia", ["Exit"] = "退出",
                ["CouldNotReach"] = "无法连接到 SelvoRia 服务。请检查网络连接。", ["LoginFailed"] = "登录失败。",
                ["LoginError"] = "登录错误：", ["CouldNotLoadServers"] = "无法加载服务器：", ["PleaseSelectServer"] = "请先选择服务器。",
                ["TlsSpoof"] = "TLS 欺骗", ["PleaseVerifyEmail"] = "请验证您的电子邮件地址",
                ["IncorrectCredentials"] = "用户名或密码不正确",
                ["ConnectionFailedTips"] = "可以尝试以下方法：\n• 选择离您较近的服务器。\n• 尝试其他协议。\n\n需要帮助？请在高级设置中使用连接助手。"
            },
            ["hi"] = new()
            {
                ["SignInToConnect"] = "कनेक्ट करने के लिए साइन इन करें", ["Email"] = "ईमेल", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "पासवर्ड", ["Login"] = "लॉग इन", ["SignUp"] = "साइन अप", ["Connect"] = "कनेक्ट",
                ["Disconnect"] = "डिस्कनेक्ट", ["Connected"] = "कनेक्टेड", ["Connecting"] = "कनेक्ट हो रहा है...",
                ["Disconnected"] = "डिस्कनेक्टेड", ["ConnectionFailed"] = "कनेक्शन विफल", ["RemoteDns"] = "रिमोट DNS",
                ["Logout"] = "लॉग आउट", ["LogOut"] = "लॉग आउट", ["ServerLocation"] = "सर्वर स्थान", ["SelectServer"] = "सर्वर चुनें",
                ["RefreshServers"] = "सर्वर रीफ़्रेश करें", ["Back"] = "वापस", ["OpenSelvoRia"] = "SelvoRia खोलें", ["Exit"] = "बाहर निकलें",
                ["CouldNotReach"] = "SelvoRia सेवा तक नहीं पहुंच सके। अपना इंटरनेट कनेक्शन जांचें।", ["LoginFailed"] = "लॉगिन विफल।",
                ["LoginError"] = "लॉगिन त्रुटि: ", ["CouldNotLoadServers"] = "सर्वर लोड नहीं हो सके: ", ["PleaseSelectServer"] = "कृपया पहले सर्वर चुनें।",
                ["TlsSpoof"] = "TLS स्पूफ", ["PleaseVerifyEmail"] = "कृपया अपना ईमेल पता सत्यापित करें",
                ["IncorrectCredentials"] = "उपयोगकर्ता नाम या पासवर्ड गलत है",
                ["ConnectionFailedTips"] = "कुछ चीज़ें आज़माएँ:\n• अपने पास का सर्वर चुनें।\n• कोई दूसरा प्रोटोकॉल आज़माएँ।\n\nमदद चाहिए? उन्नत सेटिंग्स में कनेक्शन हेल्पर आज़माएँ।"
            },
            ["es"] = new()
            {
                ["SignInToConnect"] = "Inicia sesión para conectar", ["Email"] = "Correo electrónico", ["EmailPlaceholder"] = "tu@ejemplo.com",
                ["Password"] = "Contraseña", ["Login"] = "Iniciar sesión", ["SignUp"] = "Registrarse", ["Connect"] = "Conectar",
                ["Disconnect"] = "Desconectar", ["Connected"] = "Conectado", ["Connecting"] = "Conectando...",
                ["Disconnected"] = "Desconectado", ["ConnectionFailed"] = "Conexión fallida", ["RemoteDns"] = "DNS remoto",
                ["Logout"] = "Cerrar sesión", ["LogOut"] = "Cerrar sesión", ["ServerLocation"] = "Ubicación del servidor", ["SelectServer"] = "Seleccionar servidor",
                ["RefreshServers"] = "Actualizar servidores", ["Back"] = "Atrás", ["OpenSelvoRia"] = "Abrir SelvoRia", ["Exit"] = "Salir",
                ["CouldNotReach"] = "No se pudo contactar con el servicio SelvoRia. Comprueba tu conexión.", ["LoginFailed"] = "Error al iniciar sesión.",
                ["LoginError"] = "Error de inicio de sesión: ", ["CouldNotLoadServers"] = "No se pudieron cargar los servidores: ", ["PleaseSelectServer"] = "Selecciona primero un servidor.",
                ["TlsSpoof"] = "TLS Spoof", ["PleaseVerifyEmail"] = "Por favor, verifica tu dirección de correo electrónico",
                ["IncorrectCredentials"] = "Nombre de usuario o contraseña incorrectos",
                ["ConnectionFailedTips"] = "Algunas cosas que puedes probar:\n• Selecciona un servidor cercano a ti.\n• Prueba un protocolo diferente.\n\n¿Necesitas ayuda? Prueba el asistente de conexión en Configuración avanzada."
            },
            ["fr"] = new()
            {
                ["SignInToConnect"] = "Connectez-vous pour vous connecter", ["Email"] = "E-mail", ["EmailPlaceholder"] = "vous@exemple.com",
                ["Password"] = "Mot de passe", ["Login"] = "Connexion", ["SignUp"] = "S'inscrire", ["Connect"] = "Connecter",
                ["Disconnect"] = "Déconnecter", ["Connected"] = "Connecté", ["Connecting"] = "Connexion...",
                ["Disconnected"] = "Déconnecté", ["ConnectionFailed"] = "Échec de la connexion", ["RemoteDns"] = "DNS distant",
                ["Logout"] = "Déconnexion", ["LogOut"] = "Se déconnecter", ["ServerLocation"] = "Emplacement du serveur", ["SelectServer"] = "Sélectionner un serveur",
                ["RefreshServers"] = "Actualiser les serveurs", ["Back"] = "Retour", ["OpenSelvoRia"] = "Ouvrir SelvoRia", ["Exit"] = "Quitter",
                ["CouldNotReach"] = "Impossible de joindre le service SelvoRia. Vérifiez votre connexion Internet.", ["LoginFailed"] = "Échec de la connexion.",
                ["LoginError"] = "Erreur de connexion : ", ["CouldNotLoadServers"] = "Impossible de charger les serveurs : ", ["PleaseSelectServer"] = "Veuillez d'abord sélectionner un serveur.",
                ["TlsSpoof"] = "Usurpation TLS", ["PleaseVerifyEmail"] = "Veuillez vérifier votre adresse e-mail",
                ["IncorrectCredentials"] = "Nom d'utilisateur ou mot de passe incorrect",
                ["ConnectionFailedTips"] = "Quelques pistes à essayer :\n• Sélectionnez un serveur proche de vous.\n• Essayez un autre protocole.\n\nBesoin d'aide ? Essayez l'assistant de connexion dans les Paramètres avancés."
            },
            ["ar"] = new()
            {
                ["SignInToConnect"] = "سجّل الدخول للاتصال", ["Email"] = "البريد الإلكتروني", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "كلمة المرور", ["Login"] = "تسجيل الدخول", ["SignUp"] = "إنشاء حساب", ["Connect"] = "اتصال",
                ["Disconnect"] = "قطع الاتصال", ["Connected"] = "متصل", ["Connecting"] = "جارٍ الاتصال...",
                ["Disconnected"] = "غير متصل", ["ConnectionFailed"] = "فشل الاتصال", ["RemoteDns"] = "DNS بعيد",
                ["Logout"] = "تسجيل الخروج", ["LogOut"] = "تسجيل الخروج", ["ServerLocation"] = "موقع الخادم", ["SelectServer"] = "اختر خادماً",
                ["RefreshServers"] = "تحديث الخوادم", ["Back"] = "رجوع", ["OpenSelvoRia"] = "فتح SelvoRia", ["Exit"] = "خروج",
                ["CouldNotReach"] = "تعذر الوصول إلى خدمة SelvoRia. تحقق من اتصال الإنترنت.", ["LoginFailed"] = "فشل تسجيل الدخول.",
                ["LoginError"] = "خطأ تسجيل الدخول: ", ["CouldNotLoadServers"] = "تعذر تحميل الخوادم: ", ["PleaseSelectServer"] = "يرجى اختيار خادم أولاً.",
                ["TlsSpoof"] = "انتحال TLS", ["PleaseVerifyEmail"] = "يرجى التحقق من عنوان بريدك الإلكتروني",
                ["IncorrectCredentials"] = "اسم المستخدم أو كلمة المرور غير صحيحة",
                ["ConnectionFailedTips"] = "بعض الأمور التي يمكنك تجربتها:\n• اختر خادماً قريباً منك.\n• جرّب بروتوكولاً مختلفاً.\n\nهل تحتاج إلى مساعدة؟ جرّب مساعد الاتصال في الإعدادات المتقدمة."
            },
            ["bn"] = new()
            {
                ["SignInToConnect"] = "সংযোগ করতে সাইন ইন করুন", ["Email"] = "ইমেল", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "পাসওয়ার্ড", ["Login"] = "লগইন", ["SignUp"] = "সাইন আপ", ["Connect"] = "সংযোগ",
                ["Disconnect"] = "বিচ্ছিন্ন করুন", ["Connected"] = "সংযুক্ত", ["Connecting"] = "সংযোগ হচ্ছে...",
                ["Disconnected"] = "বিচ্ছিন্ন", ["ConnectionFailed"] = "সংযোগ ব্যর্থ", ["RemoteDns"] = "রিমোট DNS",
                ["Logout"] = "লগ আউট", ["LogOut"] = "লগ আউট", ["ServerLocation"] = "সার্ভারের অবস্থান", ["SelectServer"] = "সার্ভার নির্বাচন করুন",
                ["RefreshServers"] = "সার্ভার রিফ্রেশ করুন", ["Back"] = "পিছনে", ["OpenSelvoRia"] = "SelvoRia খুলুন", ["Exit"] = "প্রস্থান",
                ["CouldNotReach"] = "SelvoRia পরিষেবায় পৌঁছানো যায়নি। ইন্টারনেট সংযোগ পরীক্ষা করুন।", ["LoginFailed"] = "লগইন ব্যর্থ।",
                ["LoginError"] = "লগইন ত্রুটি: ", ["CouldNotLoadServers"] = "সার্ভার লোড করা যায়নি: ", ["PleaseSelectServer"] = "প্রথমে একটি সার্ভার নির্বাচন করুন।",
                ["TlsSpoof"] = "TLS স্পুফ", ["PleaseVerifyEmail"] = "অনুগ্রহ করে আপনার ইমেল ঠিকানা যাচাই করুন",
                ["IncorrectCredentials"] = "ব্যবহারকারীর নাম বা পাসওয়ার্ড ভুল",
                ["ConnectionFailedTips"] = "কয়েকটি বিষয় চেষ্টা করে দেখুন:\n• আপনার কাছের একটি সার্ভার নির্বাচন করুন।\n• অন্য একটি প্রোটোকল চেষ্টা করুন।\n\nসাহায্য দরকার? উন্নত সেটিংসে কানেকশন হেল্পার ব্যবহার করুন।"
            },
            ["ru"] = new()
            {
                ["SignInToConnect"] = "Войдите, чтобы подключиться", ["Email"] = "Эл. почта", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "Пароль", ["Login"] = "Войти", ["SignUp"] = "Регистрация", ["Connect"] = "Подключить",
                ["Disconnect"] = "Отключить", ["Connected"] = "Подключено", ["Connecting"] = "Подключение...",
                ["Disconnected"] = "Отключено", ["ConnectionFailed"] = "Ошибка подключения", ["RemoteDns"] = "Удаленный DNS",
                ["Logout"] = "Выйти", ["LogOut"] = "Выйти", ["ServerLocation"] = "Расположение сервера", ["SelectServer"] = "Выбрать сервер",
                ["RefreshServers"] = "Обновить серверы", ["Back"] = "Назад", ["OpenSelvoRia"] = "Открыть SelvoRia", ["Exit"] = "Выход",
                ["CouldNotReach"] = "Не удалось связаться со службой SelvoRia. Проверьте подключение.", ["LoginFailed"] = "Не удалось войти.",
                ["LoginError"] = "Ошибка входа: ", ["CouldNotLoadServers"] = "Не удалось загрузить серверы: ", ["PleaseSelectServer"] = "Сначала выберите сервер.",
                ["TlsSpoof"] = "TLS-спуфинг", ["PleaseVerifyEmail"] = "Пожалуйста, подтвердите свой адрес электронной почты",
                ["IncorrectCredentials"] = "Неверное имя пользователя или пароль",
                ["ConnectionFailedTips"] = "Несколько вариантов, что можно попробовать:\n• Выберите сервер поближе к вам.\n• Попробуйте другой протокол.\n\nНужна помощь? Воспользуйтесь помощником подключения в расширенных настройках."
            },
            ["pt"] = new()
            {
                ["SignInToConnect"] = "Entre para conectar", ["Email"] = "E-mail", ["EmailPlaceholder"] = "voce@exemplo.com",
                ["Password"] = "Senha", ["Login"] = "Entrar", ["SignUp"] = "Cadastrar", ["Connect"] = "Conectar",
                ["Disconnect"] = "Desconectar", ["Connected"] = "Conectado", ["Connecting"] = "Conectando...",
                ["Disconnected"] = "Desconectado", ["ConnectionFailed"] = "Falha na conexão", ["RemoteDns"] = "DNS remoto",
                ["Logout"] = "Sair", ["LogOut"] = "Sair", ["ServerLocation"] = "Local do servidor", ["SelectServer"] = "Selecionar servidor",
                ["RefreshServers"] = "Atualizar servidores", ["Back"] = "Voltar", ["OpenSelvoRia"] = "Abrir SelvoRia", ["Exit"] = "Sair",
                ["CouldNotReach"] = "Não foi possível acessar o serviço SelvoRia. Verifique sua conexão.", ["LoginFailed"] = "Falha no login.",
                ["LoginError"] = "Erro de login: ", ["CouldNotLoadServers"] = "Não foi possível carregar servidores: ", ["PleaseSelectServer"] = "Selecione um servidor primeiro.",
                ["TlsSpoof"] = "TLS Spoof", ["PleaseVerifyEmail"] = "Por favor, verifique seu endereço de e-mail",
                ["IncorrectCredentials"] = "Nome de usuário ou senha incorretos",
                ["ConnectionFailedTips"] = "Algumas coisas para tentar:\n• Selecione um servidor próximo de você.\n• Tente um protocolo diferente.\n\nPrecisa de ajuda? Experimente o assistente de conexão nas Configurações avançadas."
            },
            ["ur"] = new()
            {
                ["SignInToConnect"] = "کنیکٹ کرنے کے لیے سائن ان کریں", ["Email"] = "ای میل", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "پاس ورڈ", ["Login"] = "لاگ ان", ["SignUp"] = "سائن اپ", ["Connect"] = "کنیکٹ",
                ["Disconnect"] = "ڈس کنیکٹ", ["Connected"] = "کنیکٹڈ", ["Connecting"] = "کنیکٹ ہو رہا ہے...",
                ["Disconnected"] = "ڈس کنیکٹڈ", ["ConnectionFailed"] = "کنکشن ناکام", ["RemoteDns"] = "ریموٹ DNS",
                ["Logout"] = "لاگ آؤٹ", ["LogOut"] = "لاگ آؤٹ", ["ServerLocation"] = "سرور مقام", ["SelectServer"] = "سرور منتخب کریں",
                ["RefreshServers"] = "سرور تازہ کریں", ["Back"] = "واپس", ["OpenSelvoRia"] = "SelvoRia کھولیں", ["Exit"] = "باہر نکلیں",
                ["CouldNotReach"] = "SelvoRia سروس تک رسائی نہیں ہو سکی۔ اپنا انٹرنیٹ چیک کریں۔", ["LoginFailed"] = "لاگ ان ناکام۔",
                ["LoginError"] = "لاگ ان خرابی: ", ["CouldNotLoadServers"] = "سرور لوڈ نہیں ہو سکے: ", ["PleaseSelectServer"] = "براہ کرم پہلے سرور منتخب کریں۔",
                ["TlsSpoof"] = "TLS اسپوف", ["PleaseVerifyEmail"] = "براہ کرم اپنا ای میل پتہ تصدیق کریں",
                ["IncorrectCredentials"] = "غلط صارف نام یا پاس ورڈ",
                ["ConnectionFailedTips"] = "چند چیزیں آزمائیں:\n• اپنے قریب کا سرور منتخب کریں۔\n• کوئی مختلف پروٹوکول آزمائیں۔\n\nمدد چاہیے؟ ایڈوانسڈ سیٹنگز میں کنکشن ہیلپر آزمائیں۔"
            },
            ["id"] = new()
            {
                ["SignInToConnect"] = "Masuk untuk terhubung", ["Email"] = "Email", ["EmailPlaceholder"] = "anda@contoh.com",
                ["Password"] = "Kata sandi", ["Login"] = "Masuk", ["SignUp"] = "Daftar", ["Connect"] = "Hubungkan",
                ["Disconnect"] = "Putuskan", ["Connected"] = "Terhubung", ["Connecting"] = "Menghubungkan...",
                ["Disconnected"] = "Terputus", ["ConnectionFailed"] = "Koneksi gagal", ["RemoteDns"] = "DNS jarak jauh",
                ["Logout"] = "Keluar", ["LogOut"] = "Keluar", ["ServerLocation"] = "Lokasi server", ["SelectServer"] = "Pilih server",
                ["RefreshServers"] = "Segarkan server", ["Back"] = "Kembali", ["OpenSelvoRia"] = "Buka SelvoRia", ["Exit"] = "Keluar",
                ["CouldNotReach"] = "Tidak dapat menjangkau layanan SelvoRia. Periksa koneksi internet.", ["LoginFailed"] = "Gagal masuk.",
                ["LoginError"] = "Kesalahan masuk: ", ["CouldNotLoadServers"] = "Tidak dapat memuat server: ", ["PleaseSelectServer"] = "Pilih server terlebih dahulu.",
                ["TlsSpoof"] = "TLS Spoof", ["PleaseVerifyEmail"] = "Harap verifikasi alamat email Anda",
                ["IncorrectCredentials"] = "Nama pengguna atau kata sandi salah",
                ["ConnectionFailedTips"] = "Beberapa hal yang bisa dicoba:\n• Pilih server yang dekat dengan Anda.\n• Coba protokol yang berbeda.\n\nButuh bantuan? Coba asisten koneksi di Pengaturan lanjutan."
            },
            ["de"] = new()
            {
                ["SignInToConnect"] = "Anmelden, um zu verbinden", ["Email"] = "E-Mail", ["EmailPlaceholder"] = "du@beispiel.de",
                ["Password"] = "Passwort", ["Login"] = "Anmelden", ["SignUp"] = "Registrieren", ["Connect"] = "Verbinden",
                ["Disconnect"] = "Trennen", ["Connected"] = "Verbunden", ["Connecting"] = "Verbinden...",
                ["Disconnected"] = "Getrennt", ["ConnectionFailed"] = "Verbindung fehlgeschlagen", ["RemoteDns"] = "Remote-DNS",
                ["Logout"] = "Abmelden", ["LogOut"] = "Abmelden", ["ServerLocation"] = "Serverstandort", ["SelectServer"] = "Server auswählen",
                ["RefreshServers"] = "Server aktualisieren", ["Back"] = "Zurück", ["OpenSelvoRia"] = "SelvoRia öffnen", ["Exit"] = "Beenden",
                ["CouldNotReach"] = "SelvoRia-Dienst nicht erreichbar. Prüfen Sie Ihre Internetverbindung.", ["LoginFailed"] = "Anmeldung fehlgeschlagen.",
                ["LoginError"] = "Anmeldefehler: ", ["CouldNotLoadServers"] = "Server konnten nicht geladen werden: ", ["PleaseSelectServer"] = "Bitte zuerst einen Server auswählen.",
                ["TlsSpoof"] = "TLS-Spoofing", ["PleaseVerifyEmail"] = "Bitte bestätigen Sie Ihre E-Mail-Adresse",
                ["IncorrectCredentials"] = "Falscher Benutzername oder falsches Passwort",
                ["ConnectionFailedTips"] = "Ein paar Dinge, die Sie versuchen können:\n• Wählen Sie einen Server in Ihrer Nähe.\n• Versuchen Sie ein anderes Protokoll.\n\nBrauchen Sie Hilfe? Nutzen Sie den Verbindungsassistenten in den erweiterten Einstellungen."
            },
            ["ja"] = new()
            {
                ["SignInToConnect"] = "接続するにはサインイン", ["Email"] = "メール", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "パスワード", ["Login"] = "ログイン", ["SignUp"] = "登録", ["Connect"] = "接続",
                ["Disconnect"] = "切断", ["Connected"] = "接続済み", ["Connecting"] = "接続中...",
                ["Disconnected"] = "未接続", ["ConnectionFailed"] = "接続に失敗", ["RemoteDns"] = "リモート DNS",
                ["Logout"] = "ログアウト", ["LogOut"] = "ログアウト", ["ServerLocation"] = "サーバーの場所", ["SelectServer"] = "サーバーを選択",
                ["RefreshServers"] = "サーバーを更新", ["Back"] = "戻る", ["OpenSelvoRia"] = "SelvoRia を開く", ["Exit"] = "終了",
                ["CouldNotReach"] = "SelvoRia サービスに接続できません。インターネット接続を確認してください。", ["LoginFailed"] = "ログインに失敗しました。",
                ["LoginError"] = "ログインエラー: ", ["CouldNotLoadServers"] = "サーバーを読み込めませんでした: ", ["PleaseSelectServer"] = "最初にサーバーを選択してください。",
                ["TlsSpoof"] = "TLS スプーフ", ["PleaseVerifyEmail"] = "メールアドレスを確認してください",
                ["IncorrectCredentials"] = "ユーザー名またはパスワードが正しくありません",
                ["ConnectionFailedTips"] = "いくつかの対処法：\n• お近くのサーバーを選択してください。\n• 別のプロトコルを試してください。\n\nお困りですか？ 詳細設定の接続ヘルパーをお試しください。"
            },
            ["sw"] = new()
            {
                ["SignInToConnect"] = "Ingia ili kuunganisha", ["Email"] = "Barua pepe", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "Nenosiri", ["Login"] = "Ingia", ["SignUp"] = "Jisajili", ["Connect"] = "Unganisha",
                ["Disconnect"] = "Katisha", ["Connected"] = "Imeunganishwa", ["Connecting"] = "Inaunganisha...",
                ["Disconnected"] = "Imekatika", ["ConnectionFailed"] = "Muunganisho umeshindwa", ["RemoteDns"] = "DNS ya mbali",
                ["Logout"] = "Toka", ["LogOut"] = "Toka", ["ServerLocation"] = "Mahali pa seva", ["SelectServer"] = "Chagua seva",
                ["RefreshServers"] = "Onyesha upya seva", ["Back"] = "Rudi", ["OpenSelvoRia"] = "Fungua SelvoRia", ["Exit"] = "Ondoka",
                ["CouldNotReach"] = "Haikuweza kufikia huduma ya SelvoRia. Angalia intaneti yako.", ["LoginFailed"] = "Kuingia kumeshindwa.",
                ["LoginError"] = "Hitilafu ya kuingia: ", ["CouldNotLoadServers"] = "Haikuweza kupakia seva: ", ["PleaseSelectServer"] = "Tafadhali chagua seva kwanza.",
                ["TlsSpoof"] = "TLS Spoof", ["PleaseVerifyEmail"] = "Tafadhali thibitisha anwani yako ya barua pepe",
                ["IncorrectCredentials"] = "Jina la mtumiaji au nenosiri si sahihi",
                ["ConnectionFailedTips"] = "Mambo machache ya kujaribu:\n• Chagua seva iliyo karibu nawe.\n• Jaribu itifaki tofauti.\n\nUnahitaji msaada? Jaribu kisaidizi cha muunganisho katika Mipangilio ya kina."
            },
            ["mr"] = new()
            {
                ["SignInToConnect"] = "कनेक्ट करण्यासाठी साइन इन करा", ["Email"] = "ईमेल", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "पासवर्ड", ["Login"] = "लॉग इन", ["SignUp"] = "साइन अप", ["Connect"] = "कनेक्ट",
                ["Disconnect"] = "डिस्कनेक्ट", ["Connected"] = "कनेक्टेड", ["Connecting"] = "कनेक्ट होत आहे...",
                ["Disconnected"] = "डिस्कनेक्टेड", ["ConnectionFailed"] = "कनेक्शन अयशस्वी", ["RemoteDns"] = "रिमोट DNS",
                ["Logout"] = "लॉग आउट", ["LogOut"] = "लॉग आउट", ["ServerLocation"] = "सर्व्हर स्थान", ["SelectServer"] = "सर्व्हर निवडा",
                ["RefreshServers"] = "सर्व्हर रिफ्रेश करा", ["Back"] = "मागे", ["OpenSelvoRia"] = "SelvoRia उघडा", ["Exit"] = "बाहेर पडा",
                ["CouldNotReach"] = "SelvoRia सेवेशी संपर्क होऊ शकला नाही. इंटरनेट तपासा.", ["LoginFailed"] = "लॉगिन अयशस्वी.",
                ["LoginError"] = "लॉगिन त्रुटी: ", ["CouldNotLoadServers"] = "सर्व्हर लोड करू शकले नाही: ", ["PleaseSelectServer"] = "कृपया आधी सर्व्हर निवडा.",
                ["TlsSpoof"] = "TLS स्पूफ", ["PleaseVerifyEmail"] = "कृपया आपला ईमेल पत्ता सत्यापित करा",
                ["IncorrectCredentials"] = "चुकीचे वापरकर्ता नाव किंवा पासवर्ड",
                ["ConnectionFailedTips"] = "काही गोष्टी करून पाहा:\n• तुमच्या जवळचा सर्व्हर निवडा.\n• वेगळा प्रोटोकॉल वापरून पाहा.\n\nमदत हवी आहे? प्रगत सेटिंग्जमध्ये कनेक्शन हेल्पर वापरून पाहा."
            },
            ["te"] = new()
            {
                ["SignInToConnect"] = "కనెక్ట్ అవ్వడానికి సైన్ ఇన్ చేయండి", ["Email"] = "ఈమెయిల్", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "పాస్\u200Cవర్డ్", ["Login"] = "లాగిన్", ["SignUp"] = "సైన్ అప్", ["Connect"] = "కనెక్ట్",
                ["Disconnect"] = "డిస్\u200Cకనెక్ట్", ["Connected"] = "కనెక్ట్ అయింది", ["Connecting"] = "కనెక్ట్ అవుతోంది...",
                ["Disconnected"] = "డిస్\u200Cకనెక్ట్ అయింది", ["ConnectionFailed"] = "కనెక్షన్ విఫలమైంది", ["RemoteDns"] = "రిమోట్ DNS",
                ["Logout"] = "లాగ్ అవుట్", ["LogOut"] = "లాగ్ అవుట్", ["ServerLocation"] = "సర్వర్ స్థానం", ["SelectServer"] = "సర్వర్ ఎంచుకోండి",
                ["RefreshServers"] = "సర్వర్లు రిఫ్రెష్ చేయండి", ["Back"] = "వెనుకకు", ["OpenSelvoRia"] = "SelvoRia తెరవండి", ["Exit"] = "నిష్క్రమించు",
                ["CouldNotReach"] = "SelvoRia సేవను చేరుకోలేకపోయాం. ఇంటర్నెట్ కనెక్షన్ తనిఖీ చేయండి.", ["LoginFailed"] = "లాగిన్ విఫలమైంది.",
                ["LoginError"] = "లాగిన్ లోపం: ", ["CouldNotLoadServers"] = "సర్వర్లు లోడ్ కాలేదు: ", ["PleaseSelectServer"] = "దయచేసి ముందుగా సర్వర్ ఎంచుకోండి.",
                ["TlsSpoof"] = "TLS స్పూఫ్", ["PleaseVerifyEmail"] = "దయచేసి మీ ఈమెయిల్ చిరునామాను ధృవీకరించండి",
                ["IncorrectCredentials"] = "తప్పు వినియోగదారు పేరు లేదా పాస్\u200Cవర్డ్",
                ["ConnectionFailedTips"] = "కొన్ని ప్రయత్నించదగిన విషయాలు:\n• మీకు దగ్గరగా ఉన్న సర్వర్\u200Cను ఎంచుకోండి.\n• వేరే ప్రోటోకాల్\u200Cను ప్రయత్నించండి.\n\nసహాయం కావాలా? అధునాతన సెట్టింగ్\u200Cలలో కనెక్షన్ హెల్పర్\u200Cను ప్రయత్నించండి."
            },
            ["tr"] = new()
            {
                ["SignInToConnect"] = "Bağlanmak için oturum açın", ["Email"] = "E-posta", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "Parola", ["Login"] = "Oturum aç", ["SignUp"] = "Kaydol", ["Connect"] = "Bağlan",
                ["Disconnect"] = "Bağlantıyı kes", ["Connected"] = "Bağlandı", ["Connecting"] = "Bağlanıyor...",
                ["Disconnected"] = "Bağlantı kesildi", ["ConnectionFailed"] = "Bağlantı başarısız", ["RemoteDns"] = "Uzak DNS",
                ["Logout"] = "Çıkış", ["LogOut"] = "Çıkış yap", ["ServerLocation"] = "Sunucu konumu", ["SelectServer"] = "Sunucu seç",
                ["RefreshServers"] = "Sunucuları yenile", ["Back"] = "Geri", ["OpenSelvoRia"] = "SelvoRia'i aç", ["Exit"] = "Çıkış",
                ["CouldNotReach"] = "SelvoRia hizmetine ulaşılamadı. İnternet bağlantınızı kontrol edin.", ["LoginFailed"] = "Oturum açma başarısız.",
                ["LoginError"] = "Oturum açma hatası: ", ["CouldNotLoadServers"] = "Sunucular yüklenemedi: ", ["PleaseSelectServer"] = "Lütfen önce bir sunucu seçin.",
                ["TlsSpoof"] = "TLS Sahtekarlık", ["PleaseVerifyEmail"] = "Lütfen e-posta adresinizi doğrulayın",
                ["IncorrectCredentials"] = "Yanlış kullanıcı adı veya şifre",
                ["ConnectionFailedTips"] = "Deneyebileceğiniz birkaç şey:\n• Size yakın bir sunucu seçin.\n• Farklı bir protokol deneyin.\n\nYardım mı gerekli? Gelişmiş Ayarlar'daki bağlantı yardımcısını deneyin."
            },
            ["ta"] = new()
            {
                ["SignInToConnect"] = "இணைக்க உள்நுழைக", ["Email"] = "மின்னஞ்சல்", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "கடவுச்சொல்", ["Login"] = "உள்நுழை", ["SignUp"] = "பதிவு செய்", ["Connect"] = "இணை",
                ["Disconnect"] = "துண்டி", ["Connected"] = "இணைக்கப்பட்டது", ["Connecting"] = "இணைக்கிறது...",
                ["Disconnected"] = "துண்டிக்கப்பட்டது", ["ConnectionFailed"] = "இணைப்பு தோல்வி", ["RemoteDns"] = "தொலை DNS",
                ["Logout"] = "வெளியேறு", ["LogOut"] = "வெளியேறு", ["ServerLocation"] = "சேவையக இடம்", ["SelectServer"] = "சேவையகத்தைத் தேர்வு செய்",
                ["RefreshServers"] = "சேவையகங்களைப் புதுப்பி", ["Back"] = "பின்", ["OpenSelvoRia"] = "SelvoRia திற", ["Exit"] = "மூடு",
                ["CouldNotReach"] = "SelvoRia சேவையை அணுக முடியவில்லை. இணைய இணைப்பைச் சரிபார்க்கவும்.", ["LoginFailed"] = "உள்நுழைவு தோல்வி.",
                ["LoginError"] = "உள்நுழைவு பிழை: ", ["CouldNotLoadServers"] = "சேவையகங்களை ஏற்ற முடியவில்லை: ", ["PleaseSelectServer"] = "முதலில் சேவையகத்தைத் தேர்வு செய்யவும்.",
                ["TlsSpoof"] = "TLS மோசடி", ["PleaseVerifyEmail"] = "உங்கள் மின்னஞ்சல் முகவரியை சரிபார்க்கவும்",
                ["IncorrectCredentials"] = "தவறான பயனர் பெயர் அல்லது கடவுச்சொல்",
                ["ConnectionFailedTips"] = "முயற்சிக்கக்கூடிய சில விஷயங்கள்:\n• உங்களுக்கு அருகிலுள்ள சேவையகத்தைத் தேர்ந்தெடுக்கவும்.\n• வேறு நெறிமுறையை முயற்சிக்கவும்.\n\nஉதவி தேவையா? மேம்பட்ட அமைப்புகளில் இணைப்பு உதவியாளரை முயற்சிக்கவும்."
            },
            ["vi"] = new()
            {
                ["SignInToConnect"] = "Đăng nhập để kết nối", ["Email"] = "Email", ["EmailPlaceholder"] = "ban@example.com",
                ["Password"] = "Mật khẩu", ["Login"] = "Đăng nhập", ["SignUp"] = "Đăng ký", ["Connect"] = "Kết nối",
                ["Disconnect"] = "Ngắt kết nối", ["Connected"] = "Đã kết nối", ["Connecting"] = "Đang kết nối...",
                ["Disconnected"] = "Đã ngắt kết nối", ["ConnectionFailed"] = "Kết nối thất bại", ["RemoteDns"] = "DNS từ xa",
                ["Logout"] = "Đăng xuất", ["LogOut"] = "Đăng xuất", ["ServerLocation"] = "Vị trí máy chủ", ["SelectServer"] = "Chọn máy chủ",
                ["RefreshServers"] = "Làm mới máy chủ", ["Back"] = "Quay lại", ["OpenSelvoRia"] = "Mở SelvoRia", ["Exit"] = "Thoát",
                ["CouldNotReach"] = "Không thể kết nối tới dịch vụ SelvoRia. Kiểm tra Internet.", ["LoginFailed"] = "Đăng nhập thất bại.",
                ["LoginError"] = "Lỗi đăng nhập: ", ["CouldNotLoadServers"] = "Không thể tải máy chủ: ", ["PleaseSelectServer"] = "Vui lòng chọn máy chủ trước.",
                ["TlsSpoof"] = "Giả mạo TLS", ["PleaseVerifyEmail"] = "Vui lòng xác minh địa chỉ email của bạn",
                ["IncorrectCredentials"] = "Tên người dùng hoặc mật khẩu không đúng",
                ["ConnectionFailedTips"] = "Một vài cách bạn có thể thử:\n• Chọn máy chủ gần bạn.\n• Thử một giao thức khác.\n\nCần trợ giúp? Hãy thử trình trợ giúp kết nối trong Cài đặt nâng cao."
            },
            ["ko"] = new()
            {
                ["SignInToConnect"] = "연결하려면 로그인", ["Email"] = "이메일", ["EmailPlaceholder"] = "you@example.com",
                ["Password"] = "비밀번호", ["Login"] = "로그인", ["SignUp"] = "가입", ["Connect"] = "연결",
                ["Disconnect"] = "연결 해제", ["Connected"] = "연결됨", ["Connecting"] = "연결 중...",
                ["Disconnected"] = "연결 안 됨", ["ConnectionFailed"] = "연결 실패", ["RemoteDns"] = "원격 DNS",
                ["Logout"] = "로그아웃", ["LogOut"] = "로그아웃", ["ServerLocation"] = "서버 위치", ["SelectServer"] = "서버 선택",
                ["RefreshServers"] = "서버 새로고침", ["Back"] = "뒤로", ["OpenSelvoRia"] = "SelvoRia 열기", ["Exit"] = "종료",
                ["CouldNotReach"] = "SelvoRia 서비스에 연결할 수 없습니다. 인터넷 연결을 확인하세요.", ["LoginFailed"] = "로그인 실패.",
                ["LoginError"] = "로그인 오류: ", ["CouldNotLoadServers"] = "서버를 불러올 수 없습니다: ", ["PleaseSelectServer"] = "먼저 서버를 선택하세요.",
                ["TlsSpoof"] = "TLS 스푸핑", ["PleaseVerifyEmail"] = "이메일 주소를 인증해 주세요",
                ["IncorrectCredentials"] = "잘못된 사용자 이름 또는 비밀번호",
                ["ConnectionFailedTips"] = "몇 가지 시도해 볼 수 있습니다:\n• 가까운 서버를 선택하세요.\n• 다른 프로토콜을 시도하세요.\n\n도움이 필요하신가요? 고급 설정의 연결 도우미를 사용해 보세요."
            }
        };

    /// <summary>
    /// Each property passes its own name to the indexer, so a property name and its dictionary key
    /// must stay identical. Renaming either side alone turns a first-step hit into a walk down the
    /// chain. The keys from here through Connecting are in every primary table, so they resolve at
    /// the first step for all twenty languages.
    /// </summary>
    public string SignInToConnect => this["SignInToConnect"];
    public string Email => this["Email"];
    /// <summary>
    /// The shown tables localize the example address for es, fr, pt, id, de and vi and keep the
    /// English one elsewhere. The value is a single string with no substitution.
    /// </summary>
    public string EmailPlaceholder => this["EmailPlaceholder"];
    public string Password => this["Password"];
    public string Login => this["Login"];
    public string SignUp => this["SignUp"];
    public string Connect => this["Connect"];
    public string Disconnect => this["Disconnect"];
    public string Connected => this["Connected"];
    public string Connecting => this["Connecting"];
    /// <summary>
    /// No table in this class holds Reconnecting, so a value can come only from one of the six
    /// TryGet tables for this code. If none supplies it, the walk reaches Languages["en"] and
    /// throws KeyNotFoundException.
    /// </summary>
    public string Reconnecting => this["Reconnecting"];
    /// <summary>
    /// The first step answers only for en and for unsupported codes, whose _current is English. The
    /// other nineteen languages miss their primary table and are answered by their own
    /// LocalizedFallbacks entry at the second step.
    /// </summary>
    public string Disconnecting => this["Disconnecting"];
    public string Disconnected => this["Disconnected"];
    public string ConnectionFailed => this["ConnectionFailed"];
    /// <summary>
    /// Resolving, TlsTunnel, Authenticating, SettingRoutes and ConnectedAdvancedRouting behave like
    /// Reconnecting. None of them is in a table of this class.
    /// </summary>
    public string Resolving => this["Resolving"];
    public string TlsTunnel => this["TlsTunnel"];
    public string Authenticating => this["Authenticating"];
    public string SettingRoutes => this["SettingRoutes"];
    public string ConnectedAdvancedRouting => this["ConnectedAdvancedRouting"];
    /// <summary>
    /// Every primary table holds RemoteDns. Most languages keep the acronym DNS inside the
    /// translated phrase.
    /// </summary>
    public string RemoteDns => this["RemoteDns"];
    public string Logout => this["Logout"];
    /// <summary>
    /// Logout and LogOut differ only in case and are two separate keys, which the case-sensitive
    /// inner tables keep apart. Most languages give both the same text, but en, fr and tr give
    /// different wording.
    /// </summary>
    public string LogOut => this["LogOut"];
    public string ServerLocation => this["ServerLocation"];
    public string SelectServer => this["SelectServer"];
    public string RefreshServers => this["RefreshServers"];
    /// <summary>
    /// Only the English primary table holds SortByPing. Example for a de instance: the German table
    /// misses, LocalizedFallbacks["de"] misses, the six TryGet tables are asked for de, and English
    /// LocalizedFallbacks misses. Unless a TryGet table answered, Languages["en"] then yields "Sort
    /// by ping".
    /// </summary>
    public string SortByPing => this["SortByPing"];
    /// <summary>
    /// Favorite takes the same path as SortByPing.
    /// </summary>
    public string Favorite => this["Favorite"];
    public string Back => this["Back"];
    /// <summary>
    /// Every primary table holds OpenSelvoRia. The product name stays untranslated inside each
    /// phrase, and word order varies around it, for example SelvoRia placed before the verb in hi
    /// or ja.
    /// </summary>
    public string OpenSelvoRia => this["OpenSelvoRia"];
    public string Exit => this["Exit"];
    public string CouldNotReach => this["CouldNotReach"];
    public string LoginFailed => this["LoginFailed"];
    /// <summary>
    /// Most LoginError values end with a colon and a space, so text placed after the value reads as
    /// one message. fr puts a space before the colon as well, and zh uses a full-width colon with
    /// no trailing space.
    /// </summary>
    public string LoginError => this["LoginError"];
    /// <summary>
    /// Has the same trailing-separator shape as LoginError, including the zh full-width colon. Keep
    /// that shape when adding a language, or appended detail will run into the label.
    /// </summary>
    public string CouldNotLoadServers => this["CouldNotLoadServers"];
    public string PleaseSelectServer => this["PleaseSelectServer"];
    /// <summary>
    /// ProtocolUnavailable and ConnectionTestsUnavailable exist only in the English primary table.
    /// Non-English instances walk the chain exactly as for SortByPing.
    /// </summary>
    public string ProtocolUnavailable => this["ProtocolUnavailable"];
    public string ConnectionTestsUnavailable => this["ConnectionTestsUnavailable"];
    /// <summary>
    /// Contains embedded newlines and bullet characters in every language. The list layout survives
    /// only where the display honours line breaks.
    /// </summary>
    public string ConnectionFailedTips => this["ConnectionFailedTips"];
    /// <summary>
    /// ProtocolIpSec, ProtocolFlowTcp and ProtocolWireGuard are in every LocalizedFallbacks entry
    /// and in no primary table. They resolve at the second step for all twenty languages. For an
    /// unsupported code they are reached only at English LocalizedFallbacks, after the six TryGet
    /// tables.
    /// </summary>
    public string ProtocolIpSec => this["ProtocolIpSec"];
    public string ProtocolFlowTcp => this["ProtocolFlowTcp"];
    public string ProtocolWireGuard => this["ProtocolWireGuard"];
    /// <summary>
    /// ProtocolOpenVpn, ProtocolTlsHttps and ProtocolTlsSmtp are only in English
    /// LocalizedFallbacks. An en instance gets them at the second step. Any other instance reaches
    /// them after the six TryGet tables, returning "OpenVPN" unless one of those answered first.
    /// </summary>
    public string ProtocolOpenVpn => this["ProtocolOpenVpn"];
    public string ProtocolTlsHttps => this["ProtocolTlsHttps"];
    public string ProtocolTlsSmtp => this["ProtocolTlsSmtp"];
    /// <summary>
    /// Every primary table holds TlsSpoof. TlsHttpsSpoof and TlsSmtpSpoof further down are separate
    /// keys that no table here holds.
    /// </summary>
    public string TlsSpoof => this["TlsSpoof"];
    public string PleaseVerifyEmail => this["PleaseVerifyEmail"];
    public string IncorrectCredentials => this["IncorrectCredentials"];
    /// <summary>
    /// From AutoReconnect to the end, neither dictionary in this class holds any of these keys, so
    /// each depends on the six TryGet tables. This class always passes _languageName to them and
    /// never retries with en. An nl instance therefore asks them for nl only.
    /// </summary>
    public string AutoReconnect => this["AutoReconnect"];
    public string AutoReconnectHelper => this["AutoReconnectHelper"];
    public string Advanced => this["Advanced"];
    public string AdvancedSettings => this["AdvancedSettings"];
    public string AdvancedSettingsHelper => this["AdvancedSettingsHelper"];
    /// <summary>
    /// TlsHttpsSpoof and TlsSmtpSpoof share no entry with TlsSpoof. A lookup for one never returns
    /// the other's text.
    /// </summary>
    public string TlsHttpsSpoof => this["TlsHttpsSpoof"];
    public string TlsSmtpSpoof => this["TlsSmtpSpoof"];
    public string TlsSpoofHelper => this["TlsSpoofHelper"];
    /// <summary>
    /// IpBypass, IpBypassHelper and IpBypassPlaceholder are three independent keys. Supplying one
    /// for a language does not supply the others, and each walks the chain on its own.
    /// </summary>
    public string IpBypass => this["IpBypass"];
    public string IpBypassHelper => this["IpBypassHelper"];
    public string IpBypassPlaceholder => this["IpBypassPlaceholder"];
    public string ChangesApplyNextConnection => this["ChangesApplyNextConnection"];
    public string Reset => this["Reset"];
    /// <summary>
    /// If two TryGet tables define the same key for a language, the one earlier in the indexer's
    /// chain wins and the later value is never read. For example, an entry in AdvancedTranslations
    /// shadows the same key in BlockListTranslations.
    /// </summary>
    public string BlockListSource => this["BlockListSource"];
    public string Country => this["Country"];
    public string ImportMode => this["ImportMode"];
    public string Replace => this["Replace"];
    public string Append => this["Append"];
    public string DownloadBlockList => this["DownloadBlockList"];
    public string DownloadingBlockList => this["DownloadingBlockList"];
    public string BlockListDownloaded => this["BlockListDownloaded"];
    public string BlockListDownloadFailed => this["BlockListDownloadFailed"];
    public string DataProviders => this["DataProviders"];
    /// <summary>
    /// ConnectionHelper and ConnectionHelperHelper are distinct keys, matched exactly and
    /// case-sensitively like every other key.
    /// </summary>
    public string ConnectionHelper => this["ConnectionHelper"];
    public string ConnectionHelperHelper => this["ConnectionHelperHelper"];
    public string TestConnection => this["TestConnection"];
    public string RunTests => this["RunTests"];
    public string UseRecommended => this["UseRecommended"];
    /// <summary>
    /// DnsResolution, PingLatency and RecommendedProtocol are only labels here. Any measured values
    /// shown next to them are not formatted by this class.
    /// </summary>
    public string DnsResolution => this["DnsResolution"];
    public string PingLatency => this["PingLatency"];
    public string RecommendedProtocol => this["RecommendedProtocol"];
    public string NoReachableProtocol => this["NoReachableProtocol"];
    /// <summary>
    /// Every property is recomputed on each read and walks the chain again, up to nine dictionary
    /// probes for a key found late. Code that reads one repeatedly, such as during a redraw, pays
    /// that cost each time.
    /// </summary>
    public string DiagnosticsRunning => this["DiagnosticsRunning"];
}
