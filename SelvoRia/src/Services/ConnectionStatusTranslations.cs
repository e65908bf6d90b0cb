/*
 * Maps a connection-step key and a language code to display text in two lookups. The key picks a
 * position through Keys, the language picks a row of six strings from Values, and the string at
 * that position in the row is returned. Keys match by exact ordinal case, and language codes
 * ignore case. An unknown language reads the English row, so only an unknown key yields false.
 */
using System;
using System.Collections.Generic;

namespace SelvoRia.Services;

/// <summary>
/// Localized texts for the connection progress steps. Keys are stable
/// identifiers mapped to an index into each language row; English is the
/// fallback when a language has no row.
/// </summary>
internal static class ConnectionStatusTranslations
{
    /// <summary>
    /// The method returns true with the text whenever the key is known, even if the language is
    /// not; the language only decides which row the position is read from. A null key throws,
    /// because Dictionary lookups reject null keys. A null language throws only when the key is
    /// known, because the row lookup runs after the key check.
    /// </summary>
    public static bool TryGet(string language, string key, out string value)
    {
        if (Keys.TryGetValue(key, out var index))
        {
            // Example: "FR" matches the "fr" row case-insensitively. "nl" has no row, so the
            // English row is used, and key "Reconnecting" gives "Reconnecting...".
            var row = Values.TryGetValue(language, out var found) ? found : Values["en"];
            // The row length is not checked here, so every row must hold an entry at each position
            // listed in Keys (0 to 5). Key "TlsTunnel" gives index 1, which is "Tunnel TLS..." in
            // the French row.
            value = row[index];
            return true;
        }

        // The out value must be assigned on every path. An unknown key, such as "resolving" in the
        // wrong case under ordinal matching, gets an empty string and false.
        value = "";
        return false;
    }

    private static readonly IReadOnlyDictionary<string, string[]> Values = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
    {
        ["en"] = new[] { "Resolving...", "TLS tunnel...", "Authenticating...", "Setting routes...", "Connected (Advanced Routing)", "Reconnecting..." },
        ["zh"] = new[] { "正在解析...", "TLS 隧道...", "正在验证身份...", "正在设置路由...", "已连接（高级路由）", "正在重新连接..." },
        ["hi"] = new[] { "समाधान किया जा रहा है...", "TLS टनल...", "प्रमाणीकरण हो रहा है...", "रूट सेट किए जा रहे हैं...", "कनेक्टेड (उन्नत रूटिंग)", "पुनः कनेक्ट हो रहा है..." },
        ["es"] = new[] { "Resolviendo...", "Túnel TLS...", "Autenticando...", "Configurando rutas...", "Conectado (enrutamiento avanzado)", "Reconectando..." },
        ["fr"] = new[] { "Résolution...", "Tunnel TLS...", "Authentification...", "Configuration des routes...", "Connecté (routage avancé)", "Reconnexion..." },
        ["ar"] = new[] { "جارٍ الحل...", "نفق TLS...", "جارٍ المصادقة...", "جارٍ إعداد المسارات...", "متصل (توجيه متقدم)", "جارٍ إعادة الاتصال..." },
        ["bn"] = new[] { "সমাধান করা হচ্ছে...", "TLS টানেল...", "প্রমাণীকরণ হচ্ছে...", "রুট সেট করা হচ্ছে...", "সংযুক্ত (উন্নত রাউটিং)", "পুনরায় সংযোগ হচ্ছে..." },
        ["ru"] = new[] { "Разрешение адреса...", "TLS-туннель...", "Аутентификация...", "Настройка маршрутов...", "Подключено (расширенная маршрутизация)", "Переподключение..." },
        ["pt"] = new[] { "Resolvendo...", "Túnel TLS...", "Autenticando...", "Configurando rotas...", "Conectado (roteamento avançado)", "Reconectando..." },
        ["ur"] = new[] { "حل کیا جا رہا ہے...", "TLS ٹنل...", "تصدیق ہو رہی ہے...", "روٹس سیٹ کیے جا رہے ہیں...", "کنیکٹڈ (اعلیٰ روٹنگ)", "دوبارہ کنیکٹ ہو رہا ہے..." },
        ["id"] = new[] { "Mengurai...", "Terowongan TLS...", "Mengautentikasi...", "Menyiapkan rute...", "Terhubung (perutean lanjutan)", "Menghubungkan ulang..." },
        ["de"] = new[] { "Adresse wird aufgelöst...", "TLS-Tunnel...", "Authentifizierung...", "Routen werden eingerichtet...", "Verbunden (erweitertes Routing)", "Erneut verbinden..." },
        ["ja"] = new[] { "名前解決中...", "TLS トンネル...", "認証中...", "ルートを設定中...", "接続済み（高度なルーティング）", "再接続中..." },
        ["sw"] = new[] { "Inatafuta anwani...", "Handaki ya TLS...", "Inathibitisha...", "Inaweka njia...", "Imeunganishwa (uelekezaji wa kina)", "Inaunganisha upya..." },
        ["mr"] = new[] { "निराकरण करत आहे...", "TLS टनेल...", "प्रमाणीकरण करत आहे...", "मार्ग सेट करत आहे...", "कनेक्ट केले (प्रगत रूटिंग)", "पुन्हा कनेक्ट होत आहे..." },
        ["te"] = new[] { "పరిష్కరిస్తోంది...", "TLS టన్నెల్...", "ప్రామాణీకరిస్తోంది...", "రూట్\u200Cలను సెట్ చేస్తోంది...", "కనెక్ట్ అయింది (అధునాతన రూటింగ్)", "మళ్లీ కనెక్ట్ అవుతోంది..." },
        ["tr"] = new[] { "Adres çözümleniyor...", "TLS tüneli...", "Kimlik doğrulanıyor...", "Rotalar ayarlanıyor...", "Bağlandı (gelişmiş yönlendirme)", "Yeniden bağlanıyor..." },
        ["ta"] = new[] { "முகவரி கண்டறியப்படுகிறது...", "TLS சுரங்கம்...", "அங்கீகரிக்கிறது...", "வழித்தடங்கள் அமைக்கப்படுகின்றன...", "இணைக்கப்பட்டது (மேம்பட்ட வழித்தடம்)", "மீண்டும் இணைக்கிறது..." },
        ["vi"] = new[] { "Đang phân giải...", "Đường hầm TLS...", "Đang xác thực...", "Đang thiết lập tuyến...", "Đã kết nối (định tuyến nâng cao)", "Đang kết nối lại..." },
        ["ko"] = new[] { "주소 확인 중...", "TLS 터널...", "인증 중...", "경로 설정 중...", "연결됨 (고급 라우팅)", "재연결 중..." },
    };

    private static readonly IReadOnlyDictionary<string, int> Keys = new Dictionary<string, int>(StringComparer.Ordinal)
    {
        ["Resolving"] = 0,
        ["TlsTunnel"] = 1,
        ["Authenticating"] = 2,
        ["SettingRoutes"] = 3,
        ["ConnectedAdvancedRouting"] = 4,
        ["Reconnecting"] = 5,
    };
}
