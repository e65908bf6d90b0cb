/*
 * Supplies localized labels and messages for downloading a country's route block list. These cover
 * the source, country, import mode with replace or append, download progress, success and failure
 * texts, and a data providers caption. It follows the same positional scheme and lookup as the
 * advanced settings table: a case-sensitive key index selects a slot in the requested language's
 * array, with English as the fallback for unknown codes. The success message is a composite format
 * string with {0} and {1} placeholders.
 */
using System;
using System.Collections.Generic;

namespace SelvoRia.Services;

/// <summary>
/// Static and internal, with private tables reached only through TryGet.
/// </summary>
internal static class BlockListTranslations
{
    /// <summary>
    /// Ten keys whose positions index every language array. BlockListDownloaded sits at index 7, so
    /// its text is the eighth string in each array.
    /// </summary>
    private static readonly string[] Keys = new[]
    {
        "BlockListSource", "Country", "ImportMode", "Replace", "Append",
        "DownloadBlockList", "DownloadingBlockList", "BlockListDownloaded", "BlockListDownloadFailed", "DataProviders",
    };

    /// <summary>
    /// Language codes are compared case-insensitively, and en must remain as the fallback. In the
    /// BlockListDownloaded slot, several languages such as zh, ja, ko, ru and tr place {1} before
    /// {0}, so whatever fills the string must bind arguments by index. With 42 and Germany, the
    /// English text reads "Added 42 routes for Germany.", while the Japanese text puts the country
    /// first.
    /// </summary>
    private static readonly Dictionary<string, string[]> Values = new(StringComparer.OrdinalIgnoreCase)
    {
        ["en"] = new[]
        {
            "Block-list source", "Country", "Import mode", "Replace", "Append",
            "Download list", "Downloading country routes…", "Added {0} routes for {1}.", "Could not download the country block list.", "Data providers:",
        },
        ["zh"] = new[]
        {
            "屏蔽列表来源", "国家/地区", "导入方式", "替换", "追加",
            "下载列表", "正在下载国家路由…", "已为 {1} 添加 {0} 条路由。", "无法下载国家屏蔽列表。", "数据提供方：",
        },
        ["hi"] = new[]
        {
            "ब्लॉक-सूची स्रोत", "देश", "आयात मोड", "बदलें", "जोड़ें",
            "सूची डाउनलोड करें", "देश के रूट डाउनलोड हो रहे हैं…", "{1} के लिए {0} रूट जोड़े गए।", "देश की ब्लॉक सूची डाउनलोड नहीं हो सकी।", "डेटा प्रदाता:",
        },
        ["es"] = new[]
        {
            "Fuente de la lista", "País", "Modo de importación", "Reemplazar", "Añadir",
            "Descargar lista", "Descargando rutas del país…", "Se añadieron {0} rutas para {1}.", "No se pudo descargar la lista del país.", "Proveedores de datos:",
        },
        ["fr"] = new[]
        {
            "Source de la liste", "Pays", "Mode d’importation", "Remplacer", "Ajouter",
            "Télécharger", "Téléchargement des routes du pays…", "{0} routes ajoutées pour {1}.", "Impossible de télécharger la liste du pays.", "Fournisseurs de données :",
        },
        ["ar"] = new[]
        {
            "مصدر قائمة الحظر", "البلد", "وضع الاستيراد", "استبدال", "إلحاق",
            "تنزيل القائمة", "جارٍ تنزيل مسارات البلد…", "تمت إضافة {0} مسار لـ {1}.", "تعذر تنزيل قائمة حظر البلد.", "موفرو البيانات:",
        },
        ["bn"] = new[]
        {
            "ব্লক তালিকার উৎস", "দেশ", "আমদানি পদ্ধতি", "প্রতিস্থাপন", "যুক্ত করুন",
            "তালিকা ডাউনলোড", "দেশের রুট ডাউনলোড হচ্ছে…", "{1}-এর জন্য {0}টি রুট যোগ হয়েছে।", "দেশের ব্লক তালিকা ডাউনলোড করা যায়নি।", "ডেটা প্রদানকারী:",
        },
        ["ru"] = new[]
        {
            "Источник списка", "Страна", "Режим импорта", "Заменить", "Добавить",
            "Скачать список", "Загрузка маршрутов страны…", "Добавлено маршрутов для {1}: {0}.", "Не удалось скачать список страны.", "Поставщики данных:",
        },
        ["pt"] = new[]
        {
            "Fonte da lista", "País", "Modo de importação", "Substituir", "Acrescentar",
            "Baixar lista", "Baixando rotas do país…", "{0} rotas adicionadas para {1}.", "Não foi possível baixar a lista do país.", "Provedores de dados:",
        },
        ["ur"] = new[]
        {
            "بلاک لسٹ کا ذریعہ", "ملک", "درآمد کا طریقہ", "تبدیل کریں", "شامل کریں",
            "فہرست ڈاؤن لوڈ کریں", "ملک کے روٹس ڈاؤن لوڈ ہو رہے ہیں…", "{1} کے لیے {0} روٹس شامل ہوئے۔", "ملک کی بلاک لسٹ ڈاؤن لوڈ نہیں ہو سکی۔", "ڈیٹا فراہم کنندگان:",
        },
        ["id"] = new[]
        {
            "Sumber daftar", "Negara", "Mode impor", "Ganti", "Tambahkan",
            "Unduh daftar", "Mengunduh rute negara…", "Menambahkan {0} rute untuk {1}.", "Daftar negara tidak dapat diunduh.", "Penyedia data:",
        },
        ["de"] = new[]
        {
            "Blocklistenquelle", "Land", "Importmodus", "Ersetzen", "Anhängen",
            "Liste laden", "Länderrouten werden geladen…", "{0} Routen für {1} hinzugefügt.", "Die Länderliste konnte nicht geladen werden.", "Datenanbieter:",
        },
        ["ja"] = new[]
        {
            "ブロックリスト提供元", "国", "インポート方法", "置換", "追加",
            "リストをダウンロード", "国別ルートをダウンロード中…", "{1} のルートを {0} 件追加しました。", "国別ブロックリストをダウンロードできませんでした。", "データ提供元:",
        },
        ["sw"] = new[]
        {
            "Chanzo cha orodha", "Nchi", "Hali ya kuingiza", "Badilisha", "Ongeza",
            "Pakua orodha", "Inapakua njia za nchi…", "Njia {0} zimeongezwa kwa {1}.", "Orodha ya nchi haikuweza kupakuliwa.", "Watoa data:",
        },
        ["mr"] = new[]
        {
            "ब्लॉक-सूची स्रोत", "देश", "आयात पद्धत", "बदला", "जोडा",
            "सूची डाउनलोड करा", "देशाचे रूट डाउनलोड होत आहेत…", "{1} साठी {0} रूट जोडले.", "देशाची ब्लॉक सूची डाउनलोड झाली नाही.", "डेटा प्रदाते:",
        },
        ["te"] = new[]
        {
            "బ్లాక్ జాబితా మూలం", "దేశం", "దిగుమతి విధానం", "భర్తీ", "జోడించు",
            "జాబితా డౌన్\u200Cలోడ్", "దేశ రూట్లు డౌన్\u200Cలోడ్ అవుతున్నాయి…", "{1} కోసం {0} రూట్లు జోడించబడ్డాయి.", "దేశ బ్లాక్ జాబితాను డౌన్\u200Cలోడ్ చేయలేకపోయాం.", "డేటా ప్రదాతలు:",
        },
        ["tr"] = new[]
        {
            "Engel listesi kaynağı", "Ülke", "İçe aktarma modu", "Değiştir", "Ekle",
            "Listeyi indir", "Ülke rotaları indiriliyor…", "{1} için {0} rota eklendi.", "Ülke listesi indirilemedi.", "Veri sağlayıcıları:",
        },
        ["ta"] = new[]
        {
            "தடுப்புப் பட்டியல் மூலம்", "நாடு", "இறக்குமதி முறை", "மாற்று", "சேர்",
            "பட்டியலைப் பதிவிறக்கு", "நாட்டு வழிகள் பதிவிறங்குகின்றன…", "{1} க்கு {0} வழிகள் சேர்க்கப்பட்டன.", "நாட்டு தடுப்புப் பட்டியலைப் பதிவிறக்க முடியவில்லை.", "தரவு வழங்குநர்கள்:",
        },
        ["vi"] = new[]
        {
            "Nguồn danh sách", "Quốc gia", "Chế độ nhập", "Thay thế", "Nối thêm",
            "Tải danh sách", "Đang tải tuyến quốc gia…", "Đã thêm {0} tuyến cho {1}.", "Không thể tải danh sách quốc gia.", "Nhà cung cấp dữ liệu:",
        },
        ["ko"] = new[]
        {
            "차단 목록 제공처", "국가", "가져오기 방식", "바꾸기", "추가",
            "목록 다운로드", "국가 경로 다운로드 중…", "{1}에 경로 {0}개를 추가했습니다.", "국가 차단 목록을 다운로드할 수 없습니다.", "데이터 제공처:",
        },
    };

    /// <summary>
    /// Returns true with the translation for any listed key, using English when the language has no
    /// array, and returns false only for unlisted keys. For example, TryGet("ja",
    /// "BlockListDownloaded") finds index 7 and yields the Japanese format string, which still
    /// needs its two arguments.
    /// </summary>
    public static bool TryGet(string language, string key, out string value)
    {
        // Ordinal, case-sensitive match, so a null or differently cased key gives -1.
        var index = Array.IndexOf(Keys, key);
        if (index >= 0)
        {
            // A missing language code, including a regional tag like fr-CA, takes the English
            // array. A null language with a listed key throws ArgumentNullException.
            var entries = Values.TryGetValue(language, out var translated) ? translated : Values["en"];
            // Position must line up with Keys, and a short array throws IndexOutOfRangeException.
            value = entries[index];
            return true;
        }

        // Assigns the required out value on a miss.
        value = "";
        // False means the key is not in this table.
        return false;
    }
}
