/*
 * Maps a language code and one of six fixed key names to a localized string for the IPv6 leak
 * warning dialog. TryGet uses the key's position in Keys to pick a column from the language's row
 * in Values, so both tables must keep the same order. Language codes are matched
 * case-insensitively, and any code without a row falls back to English. Unknown keys produce an
 * empty string and a false result instead of an exception.
 */
using System;
using System.Collections.Generic;

namespace SelvoRia.Services;

/// <summary>
/// Localized strings for the pre-connect IPv6 leak warning dialog.
///
/// IPv6 warning dialog translations for 20 languages.
/// Indices: 0=Title, 1=Body, 2=Service, 3=Ignore, 4=Continue, 5=Cancel.
/// </summary>
internal static class Ipv6WarningTranslations
{
    /// <summary>Returns the localized string for a given language and key.</summary>
    public static bool TryGet(string language, string key, out string value)
    {
        // Array.IndexOf uses ordinary string equality, so key matching is case-sensitive and
        // exact. A null key matches nothing and gives -1.
        var index = Array.IndexOf(Keys, key);
        // A miss on the key is the only case that returns false. An unknown language still
        // succeeds through the English fallback.
        if (index < 0)
        {
            // The out parameter must be assigned on every path, so the failure path sets it to an
            // empty string.
            value = "";
            return false;
        }
        // Values ignores case, so "FR" finds the "fr" row. A regional code such as "pt-BR" has no
        // row of its own and falls back to "en", not "pt". A null language makes the dictionary
        // lookup throw ArgumentNullException instead of falling back.
        var row = Values.TryGetValue(language, out var found) ? found : Values["en"];
        // This works because the column in a row is the key's position in Keys. For example,
        // TryGet("de", "Ipv6WarningContinue", out v) finds index 4 and returns "Trotzdem
        // verbinden". Every row has six entries to match the six keys, so a shorter row would
        // throw IndexOutOfRangeException here.
        value = row[index];
        return true;
    }

    /// <summary>
    /// Each row lists the Title, Body, Service, Ignore, Continue and Cancel strings in that order.
    /// The Service entry keeps a {0} placeholder, which the caller must fill with string.Format.
    /// The OrdinalIgnoreCase comparer is what makes language lookup case-insensitive. The "en" row
    /// must stay in the table, because TryGet indexes it directly as the fallback and a missing
    /// "en" would throw KeyNotFoundException.
    /// </summary>
    internal static readonly IReadOnlyDictionary<string, string[]> Values =
        new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
        {
            ["en"] = new[] { "IPv6 leak protection is unavailable", "You can continue connecting, but IPv6 traffic may bypass the VPN and expose your normal IP address.", "The service {0} isn't available.", "Don't warn me again", "Connect anyway", "Cancel" },
            ["zh"] = new[] { "IPv6 泄漏保护不可用", "您可以继续连接，但 IPv6 流量可能绕过 VPN 并暴露您的真实 IP 地址。", "服务 {0} 不可用。", "不再提醒我", "仍然连接", "取消" },
            ["hi"] = new[] { "IPv6 लीक सुरक्षा उपलब्ध नहीं है", "आप कनेक्ट करना जारी रख सकते हैं, लेकिन IPv6 ट्रैफ़िक VPN को बायपास करके आपका वास्तविक IP पता उजागर कर सकता है।", "सेवा {0} उपलब्ध नहीं है।", "मुझे दोबारा चेतावनी न दें", "फिर भी कनेक्ट करें", "रद्द करें" },
            ["es"] = new[] { "La protección contra fugas de IPv6 no está disponible", "Puedes continuar conectándote, pero el tráfico IPv6 podría eludir la VPN y revelar tu dirección IP habitual.", "El servicio {0} no está disponible.", "No volver a avisarme", "Conectar de todos modos", "Cancelar" },
            ["fr"] = new[] { "La protection contre les fuites IPv6 est indisponible", "Vous pouvez poursuivre la connexion, mais le trafic IPv6 risque de contourner le VPN et de révéler votre adresse IP habituelle.", "Le service {0} est indisponible.", "Ne plus m'avertir", "Se connecter quand même", "Annuler" },
            ["ar"] = new[] { "الحماية من تسرب IPv6 غير متاحة", "يمكنك متابعة الاتصال، لكن حركة IPv6 قد تتجاوز VPN وتكشف عنوان IP المعتاد الخاص بك.", "الخدمة {0} غير متاحة.", "لا تحذرني مرة أخرى", "الاتصال على أي حال", "إلغاء" },
            ["bn"] = new[] { "IPv6 লিক সুরক্ষা উপলব্ধ নেই", "আপনি সংযোগ চালিয়ে যেতে পারেন, তবে IPv6 ট্র্যাফিক VPN এড়িয়ে আপনার স্বাভাবিক IP ঠিকানা প্রকাশ করতে পারে।", "{0} পরিষেবাটি উপলব্ধ নেই।", "আমাকে আর সতর্ক করবেন না", "তবুও সংযোগ করুন", "বাতিল" },
            ["ru"] = new[] { "Защита от утечек IPv6 недоступна", "Вы можете продолжить подключение, но трафик IPv6 может обходить VPN и раскрывать ваш обычный IP-адрес.", "Служба {0} недоступна.", "Больше не предупреждать", "Всё равно подключиться", "Отмена" },
            ["pt"] = new[] { "A proteção contra fugas de IPv6 está indisponível", "Pode continuar a ligação, mas o tráfego IPv6 pode contornar a VPN e revelar o seu endereço IP habitual.", "O serviço {0} está indisponível.", "Não voltar a avisar", "Ligar mesmo assim", "Cancelar" },
            ["ur"] = new[] { "IPv6 لیک سے تحفظ دستیاب نہیں ہے", "آپ کنکشن جاری رکھ سکتے ہیں، لیکن IPv6 ٹریفک VPN کو بائی پاس کرکے آپ کا معمول کا IP پتہ ظاہر کر سکتی ہے۔", "سروس {0} دستیاب نہیں ہے۔", "مجھے دوبارہ خبردار نہ کریں", "پھر بھی کنیکٹ کریں", "منسوخ کریں" },
            ["id"] = new[] { "Perlindungan kebocoran IPv6 tidak tersedia", "Anda dapat melanjutkan koneksi, tetapi lalu lintas IPv6 dapat melewati VPN dan mengungkap alamat IP asli Anda.", "Layanan {0} tidak tersedia.", "Jangan peringatkan saya lagi", "Tetap hubungkan", "Batal" },
            ["de"] = new[] { "IPv6-Leckschutz ist nicht verfügbar", "Sie können die Verbindung fortsetzen, aber IPv6-Datenverkehr könnte das VPN umgehen und Ihre normale IP-Adresse offenlegen.", "Der Dienst {0} ist nicht verfügbar.", "Nicht erneut warnen", "Trotzdem verbinden", "Abbrechen" },
            ["ja"] = new[] { "IPv6 漏洩保護を利用できません", "接続を続行できますが、IPv6 トラフィックが VPN を迂回し、通常の IP アドレスが公開される可能性があります。", "サービス {0} を利用できません。", "今後この警告を表示しない", "接続を続行", "キャンセル" },
            ["sw"] = new[] { "Ulinzi dhidi ya kuvuja kwa IPv6 haupatikani", "Unaweza kuendelea kuunganisha, lakini trafiki ya IPv6 inaweza kupita nje ya VPN na kufichua anwani yako ya kawaida ya IP.", "Huduma {0} haipatikani.", "Usinionye tena", "Unganisha hata hivyo", "Ghairi" },
            ["mr"] = new[] { "IPv6 गळती संरक्षण उपलब्ध नाही", "तुम्ही कनेक्ट करणे सुरू ठेवू शकता, पण IPv6 ट्रॅफिक VPN ला वळसा घालून तुमचा नेहमीचा IP पत्ता उघड करू शकतो.", "{0} सेवा उपलब्ध नाही.", "मला पुन्हा इशारा देऊ नका", "तरीही कनेक्ट करा", "रद्द करा" },
            ["te"] = new[] { "IPv6 లీక్ రక్షణ అందుబాటులో లేదు", "మీరు కనెక్షన్\u200Cను కొనసాగించవచ్చు, కానీ IPv6 ట్రాఫిక్ VPNను దాటవేసి మీ సాధారణ IP చిరునామాను బయటపెట్టవచ్చు.", "{0} సేవ అందుబాటులో లేదు.", "మళ్లీ హెచ్చరించవద్దు", "అయినా కనెక్ట్ చేయండి", "రద్దు చేయండి" },
            ["tr"] = new[] { "IPv6 sızıntı koruması kullanılamıyor", "Bağlanmaya devam edebilirsiniz, ancak IPv6 trafiği VPN'i atlayarak normal IP adresinizi açığa çıkarabilir.", "{0} hizmeti kullanılamıyor.", "Beni tekrar uyarma", "Yine de bağlan", "İptal" },
            ["ta"] = new[] { "IPv6 கசிவு பாதுகாப்பு கிடைக்கவில்லை", "நீங்கள் இணைப்பைத் தொடரலாம், ஆனால் IPv6 போக்குவரத்து VPN ஐத் தவிர்த்து உங்கள் வழக்கமான IP முகவரியை வெளிப்படுத்தலாம்.", "{0} சேவை கிடைக்கவில்லை.", "மீண்டும் எச்சரிக்க வேண்டாம்", "இருப்பினும் இணைக்கவும்", "ரத்துசெய்" },
            ["vi"] = new[] { "Không có bảo vệ chống rò rỉ IPv6", "Bạn có thể tiếp tục kết nối, nhưng lưu lượng IPv6 có thể bỏ qua VPN và làm lộ địa chỉ IP thông thường của bạn.", "Dịch vụ {0} không khả dụng.", "Không cảnh báo lại", "Vẫn kết nối", "Hủy" },
            ["ko"] = new[] { "IPv6 유출 방지를 사용할 수 없습니다", "연결을 계속할 수 있지만 IPv6 트래픽이 VPN을 우회하여 평소 IP 주소가 노출될 수 있습니다.", "{0} 서비스를 사용할 수 없습니다.", "다시 경고하지 않기", "계속 연결", "취소" },
        };

    /// <summary>
    /// The array order defines the column indexes into every Values row. Reordering, inserting or
    /// removing a name shifts which string each key returns, unless every row in Values is changed
    /// the same way.
    /// </summary>
    private static readonly string[] Keys =
    {
        "Ipv6WarningTitle",
        "Ipv6WarningBody",
        "Ipv6WarningService",
        "Ipv6WarningIgnore",
        "Ipv6WarningContinue",
        "Ipv6WarningCancel",
    };
}
