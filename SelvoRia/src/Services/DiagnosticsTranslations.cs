/*
 * Looks up diagnostics text by finding a key's position in the Keys array and reading the string
 * at that position from a language row in Values. The key search is a linear, case-sensitive scan
 * over the 24 entries, and language codes match regardless of case. The requested language's row
 * is used only when its length equals Keys.Length; otherwise the English row is used, so a known
 * key with a non-null language always yields text. TryGet is the only public member, and it
 * returns placeholders such as the "{0}" in the recommended-protocol text unformatted, for the
 * caller to fill.
 */
using System;
using System.Collections.Generic;

namespace SelvoRia.Services;

/// <summary>
/// Localized strings for the Diagnostics connection helper, keyed by stable
/// identifiers. Each language row in <see cref="Values"/> is index-aligned with
/// <see cref="Keys"/>; English is used when a language is missing or its row
/// does not have one entry per key.
/// </summary>
internal static class DiagnosticsTranslations
{
    /// <summary>
    /// The result comes from two independent choices: the key fixes the index and the language
    /// fixes the row. Unlike a dictionary lookup, Array.IndexOf accepts a null key and simply finds
    /// no match, so a null key returns false. A null language with a known key throws, because
    /// Dictionary.TryGetValue rejects null keys. Example: TryGet("KO", "PingLatency") finds index
    /// 6, reaches the "ko" row through case-insensitive matching, and returns "핑 / 지연 시간".
    /// </summary>
    public static bool TryGet(string language, string key, out string value)
    {
        // Array.IndexOf compares with default string equality, which is ordinal and
        // case-sensitive, so "dnsresolution" is not found while "DnsResolution" gives 5. The scan
        // visits keys in declaration order and stops at the first match. A key's position is the
        // only link to its text, so reordering or inserting a key shifts every later index, and
        // the same change must be made at the same position in each row.
        var index = Array.IndexOf(Keys, key);
        // A negative index means the key is not in the list. Returning before the language lookup
        // means an unknown key never touches Values, so an unknown or null language does not throw
        // on this path.
        if (index < 0)
        {
            // The out value must be assigned on every path, so a missing key reports false with an
            // empty string. For example, TryGet("en", "Unknown") gives "" and false.
            value = "";
            return false;
        }

        // Both conditions must hold for the requested row to be used: the language exists
        // (case-insensitively, so "PT" finds "pt"), and the row has exactly Keys.Length entries,
        // currently 24. The check covers the whole row, not the one index. After a 25th key is
        // added to Keys, any row still at 24 entries falls back to English for every key,
        // including the 24 it already translates. The English row itself is not checked, so it
        // must keep one entry per key.
        var row = Values.TryGetValue(language, out var found) && found.Length == Keys.Length
            ? found
            : Values["en"];
        // The index is in range here because it came from Keys, and the chosen row either passed
        // the Keys.Length check or is the English row, which must match it. Example: TryGet("xx",
        // "RecommendedProtocol") finds index 7, finds no "xx" row, and returns "Recommended: {0}"
        // from English with the placeholder still unformatted.
        value = row[index];
        return true;
    }

    /// <summary>All keys, in declaration order. Every row in <see cref="Values"/>
    /// is index-aligned with these keys.</summary>
    private static readonly string[] Keys =
    {
        "ConnectionHelper",
        "ConnectionHelperHelper",
        "TestConnection",
        "RunTests",
        "UseRecommended",
        "DnsResolution",
        "PingLatency",
        "RecommendedProtocol",
        "NoReachableProtocol",
        "DiagnosticsRunning",
        "DetailDnsResolved",
        "DetailDnsLiteral",
        "DetailDnsNoRecords",
        "DetailDnsFailed",
        "DetailResponded",
        "DetailNoResponse",
        "DetailReachable",
        "DetailNotReachable",
        "DetailHostReachable",
        "DetailHostUnreachable",
        "DetailIkeAnswered",
        "DetailNoIkeResponse",
        "DetailNotConfigured",
        "DetailRecentlyFailed",
    };

    private static readonly Dictionary<string, string[]> Values = new(StringComparer.OrdinalIgnoreCase)
    {
        // ---------------- English ----------------
        ["en"] = new[]
        {
            "Connection helper",
            "Test the selected server and pick the protocol most likely to connect. Tests run in parallel and only check reachability — they don't start a VPN tunnel.",
            "Open connection helper",
            "Run tests again",
            "Use recommended protocol",
            "DNS resolution",
            "Ping / latency",
            "Recommended: {0}",
            "No protocol responded. Check your internet connection or try another server.",
            "Testing reachability…",
            "Resolved",
            "Host is a literal address",
            "No DNS records",
            "Could not resolve host",
            "Responded",
            "No response",
            "Reachable",
            "Not reachable",
            "Host reachable",
            "Host unreachable",
            "IKE handshake answered",
            "No IKE response",
            "Not configured",
            "Recently failed to connect",
        },

        // ---------------- 简体中文 ----------------
        ["zh"] = new[]
        {
            "连接助手",
            "测试所选服务器并选择最可能连接成功的协议。测试并行运行，仅检查可达性——不会建立 VPN 隧道。",
            "打开连接助手",
            "重新运行测试",
            "使用推荐的协议",
            "DNS 解析",
            "Ping / 延迟",
            "推荐：{0}",
            "没有协议响应。请检查网络连接或尝试其他服务器。",
            "正在测试可达性…",
            "已解析",
            "主机是 IP 地址",
            "没有 DNS 记录",
            "无法解析主机",
            "已响应",
            "无响应",
            "可达",
            "不可达",
            "主机可达",
            "主机不可达",
            "IKE 握手已响应",
            "无 IKE 响应",
            "未配置",
            "最近连接失败",
        },

        // ---------------- हिन्दी ----------------
        ["hi"] = new[]
        {
            "कनेक्शन सहायक",
            "चयनित सर्वर का परीक्षण करें और उस प्रोटोकॉल को चुनें जिससे कनेक्ट होने की सबसे अधिक संभावना है। परीक्षण समानांतर में चलते हैं और केवल पहुंच की जांच करते हैं — ये VPN टनल शुरू नहीं करते।",
            "कनेक्शन सहायक खोलें",
            "परीक्षण फिर से चलाएं",
            "अनुशंसित प्रोटोकॉल उपयोग करें",
            "DNS समाधान",
            "पिंग / विलंबता",
            "अनुशंसित: {0}",
            "किसी प्रोटोकॉल ने प्रतिक्रिया नहीं दी। अपना इंटरनेट कनेक्शन जांचें या दूसरा सर्वर आज़माएं।",
            "पहुंच का परीक्षण हो रहा है…",
            "हल किया गया",
            "होस्ट एक IP पता है",
            "कोई DNS रिकॉर्ड नहीं",
            "होस्ट हल नहीं हो सका",
            "प्रतिक्रिया मिली",
            "कोई प्रतिक्रिया नहीं",
            "पहुंच योग्य",
            "पहुंच योग्य नहीं",
            "होस्ट पहुंच योग्य",
            "होस्ट पहुंच योग्य नहीं",
            "IKE हैंडशेक का उत्तर मिला",
            "कोई IKE प्रतिक्रिया नहीं",
            "कॉन्फ़िगर नहीं है",
            "हाल ही में कनेक्ट होने में विफल",
        },

        // ---------------- Español ----------------
        ["es"] = new[]
        {
            "Asistente de conexión",
            "Prueba el servidor seleccionado y elige el protocolo con más probabilidades de conectar. Las pruebas se ejecutan en paralelo y solo comprueban la accesibilidad, no establecen un túnel VPN.",
            "Abrir asistente de conexión",
            "Ejecutar pruebas de nuevo",
            "Usar protocolo recomendado",
            "Resolución DNS",
            "Ping / latencia",
            "Recomendado: {0}",
            "Ningún protocolo respondió. Comprueba tu conexión a Internet o prueba otro servidor.",
            "Probando accesibilidad…",
            "Resuelto",
            "El host es una dirección IP",
            "Sin registros DNS",
            "No se pudo resolver el host",
            "Respondió",
            "Sin respuesta",
            "Accesible",
            "No accesible",
            "Host accesible",
            "Host no accesible",
            "Protocolo de enlace IKE respondido",
            "Sin respuesta IKE",
            "No configurado",
            "Falló la conexión recientemente",
        },

        // ---------------- Français ----------------
        ["fr"] = new[]
        {
            "Assistant de connexion",
            "Testez le serveur sélectionné et choisissez le protocole le plus susceptible de se connecter. Les tests s'exécutent en parallèle et vérifient uniquement l'accessibilité — ils n'établissent pas de tunnel VPN.",
            "Ouvrir l'assistant de connexion",
            "Relancer les tests",
            "Utiliser le protocole recommandé",
            "Résolution DNS",
            "Ping / latence",
            "Recommandé : {0}",
            "Aucun protocole n'a répondu. Vérifiez votre connexion Internet ou essayez un autre serveur.",
            "Test d'accessibilité…",
            "Résolu",
            "L'hôte est une adresse IP",
            "Aucun enregistrement DNS",
            "Impossible de résoudre l'hôte",
            "A répondu",
            "Aucune réponse",
            "Accessible",
            "Non accessible",
            "Hôte accessible",
            "Hôte inaccessible",
            "Établissement IKE répondu",
            "Aucune réponse IKE",
            "Non configuré",
            "Échec de connexion récent",
        },

        // ---------------- العربية ----------------
        ["ar"] = new[]
        {
            "مساعد الاتصال",
            "اختبر الخادم المحدد واختر البروتوكول الأكثر احتمالاً للاتصال. تعمل الاختبارات بالتوازي وتتحقق فقط من إمكانية الوصول — لا تنشئ نفق VPN.",
            "فتح مساعد الاتصال",
            "إعادة تشغيل الاختبارات",
            "استخدام البروتوكول الموصى به",
            "تحليل DNS",
            "بينغ / زمن الاستجابة",
            "موصى به: {0}",
            "لم يستجب أي بروتوكول. تحقق من اتصال الإنترنت أو جرّب خادماً آخر.",
            "جارٍ اختبار إمكانية الوصول…",
            "تم التحليل",
            "المضيف عنوان IP",
            "لا توجد سجلات DNS",
            "تعذر تحليل المضيف",
            "استجاب",
            "لا استجابة",
            "يمكن الوصول إليه",
            "لا يمكن الوصول إليه",
            "المضيف قابل للوصول",
            "المضيف غير قابل للوصول",
            "تمت الاستجابة لمصافحة IKE",
            "لا استجابة IKE",
            "غير مُهيأ",
            "فشل الاتصال مؤخراً",
        },

        // ---------------- বাংলা ----------------
        ["bn"] = new[]
        {
            "সংযোগ সহায়ক",
            "নির্বাচিত সার্ভার পরীক্ষা করুন এবং সংযোগের সবচেয়ে সম্ভাবনাময় প্রোটোকল বেছে নিন। পরীক্ষাগুলো সমান্তরালে চলে এবং শুধু পৌঁছানো যায় কিনা তা যাচাই করে — এগুলো VPN টানেল চালু করে না।",
            "সংযোগ সহায়ক খুলুন",
            "আবার পরীক্ষা চালান",
            "প্রস্তাবিত প্রোটোকল ব্যবহার করুন",
            "DNS সমাধান",
            "পিং / বিলম্ব",
            "প্রস্তাবিত: {0}",
            "কোনো প্রোটোকল সাড়া দেয়নি। আপনার ইন্টারনেট সংযোগ পরীক্ষা করুন বা অন্য সার্ভার চেষ্টা করুন।",
            "পৌঁছানো যাচ্ছে কিনা পরীক্ষা হচ্ছে…",
            "সমাধান হয়েছে",
            "হোস্ট একটি IP ঠিকানা",
            "কোনো DNS রেকর্ড নেই",
            "হোস্ট সমাধান করা যায়নি",
            "সাড়া দিয়েছে",
            "কোনো সাড়া নেই",
            "পৌঁছানো যায়",
            "পৌঁছানো যায় না",
            "হোস্টে পৌঁছানো যায়",
            "হোস্টে পৌঁছানো যায় না",
            "IKE হ্যান্ডশেক সাড়া দিয়েছে",
            "কোনো IKE সাড়া নেই",
            "কনফিগার করা নেই",
            "সম্প্রতি সংযোগ ব্যর্থ হয়েছে",
        },

        // ---------------- Русский ----------------
        ["ru"] = new[]
        {
            "Помощник подключения",
            "Проверьте выбранный сервер и выберите протокол с наибольшей вероятностью подключения. Тесты выполняются параллельно и только проверяют доступность — они не устанавливают VPN-туннель.",
            "Открыть помощник подключения",
            "Запустить тесты снова",
            "Использовать рекомендуемый протокол",
            "Разрешение DNS",
            "Пинг / задержка",
            "Рекомендуется: {0}",
            "Ни один протокол не ответил. Проверьте подключение к Интернету или попробуйте другой сервер.",
            "Проверка доступности…",
            "Разрешено",
            "Узел является IP-адресом",
            "Нет записей DNS",
            "Не удалось разрешить узел",
            "Ответил",
            "Нет ответа",
            "Доступен",
            "Недоступен",
            "Узел доступен",
            "Узел недоступен",
            "Рукопожатие IKE получено",
            "Нет ответа IKE",
            "Не настроено",
            "Недавно не удалось подключиться",
        },

        // ---------------- Português ----------------
        ["pt"] = new[]
        {
            "Assistente de conexão",
            "Teste o servidor selecionado e escolha o protocolo com maior probabilidade de conectar. Os testes são executados em paralelo e apenas verificam a acessibilidade — não estabelecem um túnel VPN.",
            "Abrir assistente de conexão",
            "Executar testes novamente",
            "Usar protocolo recomendado",
            "Resolução DNS",
            "Ping / latência",
            "Recomendado: {0}",
            "Nenhum protocolo respondeu. Verifique sua conexão com a Internet ou tente outro servidor.",
            "Testando acessibilidade…",
            "Resolvido",
            "O host é um endereço IP",
            "Sem registros DNS",
            "Não foi possível resolver o host",
            "Respondeu",
            "Sem resposta",
            "Acessível",
            "Inacessível",
            "Host acessível",
            "Host inacessível",
            "Handshake IKE respondido",
            "Sem resposta IKE",
            "Não configurado",
            "Falha ao conectar recentemente",
        },

        // ---------------- اردو ----------------
        ["ur"] = new[]
        {
            "کنکشن اسسٹنٹ",
            "منتخب سرور کی جانچ کریں اور وہ پروٹوکول منتخب کریں جس سے جڑنے کا سب سے زیادہ امکان ہو۔ ٹیسٹ متوازی طور پر چلتے ہیں اور صرف رسائی کی جانچ کرتے ہیں — یہ VPN ٹنل شروع نہیں کرتے۔",
            "کنکشن اسسٹنٹ کھولیں",
            "ٹیسٹ دوبارہ چلائیں",
            "تجویز کردہ پروٹوکول استعمال کریں",
            "DNS ریزولوشن",
            "پنگ / تاخیر",
            "تجویز کردہ: {0}",
            "کسی پروٹوکول نے جواب نہیں دیا۔ اپنا انٹرنیٹ کنکشن چیک کریں یا دوسرا سرور آزمائیں۔",
            "رسائی کی جانچ ہو رہی ہے…",
            "حل ہو گیا",
            "میزبان ایک IP پتہ ہے",
            "کوئی DNS ریکارڈ نہیں",
            "میزبان حل نہیں ہو سکا",
            "جواب دیا",
            "کوئی جواب نہیں",
            "قابل رسائی",
            "ناقابل رسائی",
            "میزبان قابل رسائی",
            "میزبان ناقابل رسائی",
            "IKE ہینڈشیک کا جواب ملا",
            "کوئی IKE جواب نہیں",
            "کنفیگر نہیں",
            "حال ہی میں کنکشن ناکام",
        },

        // ---------------- Bahasa Indonesia ----------------
        ["id"] = new[]
        {
            "Asisten koneksi",
            "Uji server yang dipilih dan pilih protokol yang paling mungkin terhubung. Pengujian berjalan paralel dan hanya memeriksa keterjangkauan — tidak membuat terowongan VPN.",
            "Buka asisten koneksi",
            "Jalankan pengujian lagi",
            "Gunakan protokol yang disarankan",
            "Resolusi DNS",
            "Ping / latensi",
            "Disarankan: {0}",
            "Tidak ada protokol yang merespons. Periksa koneksi internet Anda atau coba server lain.",
            "Menguji keterjangkauan…",
            "Teratasi",
            "Host adalah alamat IP",
            "Tidak ada catatan DNS",
            "Tidak dapat menyelesaikan host",
            "Merespons",
            "Tidak ada respons",
            "Terjangkau",
            "Tidak terjangkau",
            "Host terjangkau",
            "Host tidak terjangkau",
            "Handshake IKE dijawab",
            "Tidak ada respons IKE",
            "Tidak dikonfigurasi",
            "Baru-baru ini gagal terhubung",
        },

        // ---------------- Deutsch ----------------
        ["de"] = new[]
        {
            "Verbindungsassistent",
            "Testen Sie den ausgewählten Server und wählen Sie das Protokoll, das am ehesten eine Verbindung herstellt. Die Tests laufen parallel und prüfen nur die Erreichbarkeit — sie bauen keinen VPN-Tunnel auf.",
            "Verbindungsassistent öffnen",
            "Tests erneut ausführen",
            "Empfohlenes Protokoll verwenden",
            "DNS-Auflösung",
            "Ping / Latenz",
            "Empfohlen: {0}",
            "Kein Protokoll hat geantwortet. Prüfen Sie Ihre Internetverbindung oder versuchen Sie einen anderen Server.",
            "Erreichbarkeit wird getestet…",
            "Aufgelöst",
            "Host ist eine IP-Adresse",
            "Keine DNS-Einträge",
            "Host konnte nicht aufgelöst werden",
            "Hat geantwortet",
            "Keine Antwort",
            "Erreichbar",
            "Nicht erreichbar",
            "Host erreichbar",
            "Host nicht erreichbar",
            "IKE-Handshake beantwortet",
            "Keine IKE-Antwort",
            "Nicht konfiguriert",
            "Kürzlich fehlgeschlagene Verbindung",
        },

        // ---------------- 日本語 ----------------
        ["ja"] = new[]
        {
            "接続ヘルパー",
            "選択したサーバーをテストして、最も接続できる可能性の高いプロトコルを選びます。テストは並行して実行され、到達性のみを確認します — VPN トンネルは確立しません。",
            "接続ヘルパーを開く",
            "テストを再実行",
            "推奨プロトコルを使用",
            "DNS 解決",
            "Ping / 遅延",
            "推奨: {0}",
            "応答したプロトコルがありません。インターネット接続を確認するか、別のサーバーをお試しください。",
            "到達性をテスト中…",
            "解決済み",
            "ホストは IP アドレスです",
            "DNS レコードなし",
            "ホストを解決できませんでした",
            "応答あり",
            "応答なし",
            "到達可能",
            "到達不可",
            "ホスト到達可能",
            "ホスト到達不可",
            "IKE ハンドシェイク応答あり",
            "IKE 応答なし",
            "未設定",
            "最近接続に失敗しました",
        },

        // ---------------- Kiswahili ----------------
        ["sw"] = new[]
        {
            "Msaidizi wa muunganisho",
            "Jaribu seva iliyochaguliwa na uchague itifaki inayowezekana zaidi kuunganisha. Majaribio yanaendeshwa sambamba na yanakagua tu ufikaji — hayaanzishi handaki la VPN.",
            "Fungua msaidizi wa muunganisho",
            "Endesha majaribio tena",
            "Tumia itifaki iliyopendekezwa",
            "Utatuzi wa DNS",
            "Ping / ucheleweshaji",
            "Inapendekezwa: {0}",
            "Hakuna itifaki iliyojibu. Angalia muunganisho wako wa intaneti au jaribu seva nyingine.",
            "Inajaribu ufikaji…",
            "Imetatuliwa",
            "Seva pangishi ni anwani ya IP",
            "Hakuna rekodi za DNS",
            "Haikuweza kutatua seva pangishi",
            "Ilijibu",
            "Hakuna jibu",
            "Inafikika",
            "Haifikiki",
            "Seva pangishi inafikika",
            "Seva pangishi haifikiki",
            "Kupeana mkono kwa IKE kulijibiwa",
            "Hakuna jibu la IKE",
            "Haijasanidiwa",
            "Imeshindwa kuunganisha hivi karibuni",
        },

        // ---------------- मराठी ----------------
        ["mr"] = new[]
        {
            "कनेक्शन सहाय्यक",
            "निवडलेल्या सर्व्हरची चाचणी करा आणि कनेक्ट होण्याची सर्वाधिक शक्यता असलेला प्रोटोकॉल निवडा. चाचण्या समांतर चालतात आणि फक्त पोहोच तपासतात — त्या VPN टनेल सुरू करत नाहीत.",
            "कनेक्शन सहाय्यक उघडा",
            "चाचण्या पुन्हा चालवा",
            "शिफारस केलेला प्रोटोकॉल वापरा",
            "DNS निराकरण",
            "पिंग / विलंब",
            "शिफारस केलेले: {0}",
            "कोणत्याही प्रोटोकॉलने प्रतिसाद दिला नाही. आपले इंटरनेट कनेक्शन तपासा किंवा दुसरा सर्व्हर वापरून पहा.",
            "पोहोच तपासत आहे…",
            "निराकरण झाले",
            "होस्ट हा IP पत्ता आहे",
            "कोणतेही DNS रेकॉर्ड नाहीत",
            "होस्टचे निराकरण होऊ शकले नाही",
            "प्रतिसाद दिला",
            "प्रतिसाद नाही",
            "पोहोचण्यायोग्य",
            "पोहोचण्यायोग्य नाही",
            "होस्ट पोहोचण्यायोग्य",
            "होस्ट पोहोचण्यायोग्य नाही",
            "IKE हँडशेकला प्रतिसाद मिळाला",
            "IKE प्रतिसाद नाही",
            "कॉन्फिगर केलेले नाही",
            "अलीकडे कनेक्ट होण्यात अयशस्वी",
        },

        // ---------------- తెలుగు ----------------
        ["te"] = new[]
        {
            "కనెక్షన్ సహాయకం",
            "ఎంచుకున్న సర్వర్\u200Cను పరీక్షించి, కనెక్ట్ అయ్యే అవకాశం ఎక్కువగా ఉన్న ప్రోటోకాల్\u200Cను ఎంచుకోండి. పరీక్షలు సమాంతరంగా నడుస్తాయి మరియు చేరుకోగలగడాన్ని మాత్రమే తనిఖీ చేస్తాయి — అవి VPN టన్నెల్\u200Cను ప్రారంభించవు.",
            "కనెక్షన్ సహాయకాన్ని తెరవండి",
            "పరీక్షలను మళ్లీ అమలు చేయండి",
            "సిఫార్సు చేసిన ప్రోటోకాల్\u200Cను ఉపయోగించండి",
            "DNS పరిష్కారం",
            "పింగ్ / ఆలస్యం",
            "సిఫార్సు: {0}",
            "ఏ ప్రోటోకాల్ స్పందించలేదు. మీ ఇంటర్నెట్ కనెక్షన్\u200Cను తనిఖీ చేయండి లేదా మరో సర్వర్\u200Cను ప్రయత్నించండి.",
            "చేరుకోగలగడాన్ని పరీక్షిస్తోంది…",
            "పరిష్కరించబడింది",
            "హోస్ట్ ఒక IP చిరునామా",
            "DNS రికార్డులు లేవు",
            "హోస్ట్\u200Cను పరిష్కరించలేకపోయాం",
            "స్పందించింది",
            "స్పందన లేదు",
            "చేరుకోగలిగినది",
            "చేరుకోలేనిది",
            "హోస్ట్ చేరుకోగలిగినది",
            "హోస్ట్ చేరుకోలేనిది",
            "IKE హ్యాండ్\u200Cషేక్ స్పందించింది",
            "IKE స్పందన లేదు",
            "కాన్ఫిగర్ చేయబడలేదు",
            "ఇటీవల కనెక్ట్ కావడంలో విఫలమైంది",
        },

        // ---------------- Türkçe ----------------
        ["tr"] = new[]
        {
            "Bağlantı yardımcısı",
            "Seçili sunucuyu test edin ve bağlanma olasılığı en yüksek protokolü seçin. Testler paralel çalışır ve yalnızca erişilebilirliği kontrol eder — VPN tüneli kurmazlar.",
            "Bağlantı yardımcısını aç",
            "Testleri yeniden çalıştır",
            "Önerilen protokolü kullan",
            "DNS çözümleme",
            "Ping / gecikme",
            "Önerilen: {0}",
            "Hiçbir protokol yanıt vermedi. İnternet bağlantınızı kontrol edin veya başka bir sunucu deneyin.",
            "Erişilebilirlik test ediliyor…",
            "Çözümlendi",
            "Ana bilgisayar bir IP adresi",
            "DNS kaydı yok",
            "Ana bilgisayar çözümlenemedi",
            "Yanıt verdi",
            "Yanıt yok",
            "Erişilebilir",
            "Erişilemez",
            "Ana bilgisayar erişilebilir",
            "Ana bilgisayar erişilemez",
            "IKE el sıkışması yanıtlandı",
            "IKE yanıtı yok",
            "Yapılandırılmadı",
            "Yakın zamanda bağlanılamadı",
        },

        // ---------------- தமிழ் ----------------
        ["ta"] = new[]
        {
            "இணைப்பு உதவியாளர்",
            "தேர்ந்தெடுத்த சேவையகத்தை சோதித்து, இணைவதற்கு அதிக வாய்ப்புள்ள நெறிமுறையைத் தேர்வு செய்யவும். சோதனைகள் இணையாக இயங்கி அணுகலை மட்டுமே சரிபார்க்கின்றன — அவை VPN சுரங்கத்தைத் தொடங்காது.",
            "இணைப்பு உதவியாளரைத் திற",
            "சோதனைகளை மீண்டும் இயக்கு",
            "பரிந்துரைத்த நெறிமுறையைப் பயன்படுத்து",
            "DNS தீர்வு",
            "பிங் / தாமதம்",
            "பரிந்துரை: {0}",
            "எந்த நெறிமுறையும் பதிலளிக்கவில்லை. உங்கள் இணைய இணைப்பைச் சரிபார்க்கவும் அல்லது வேறு சேவையகத்தை முயற்சிக்கவும்.",
            "அணுகல் சோதிக்கப்படுகிறது…",
            "தீர்க்கப்பட்டது",
            "புரவலன் ஒரு IP முகவரி",
            "DNS பதிவுகள் இல்லை",
            "புரவலனைத் தீர்க்க முடியவில்லை",
            "பதிலளித்தது",
            "பதில் இல்லை",
            "அணுகக்கூடியது",
            "அணுக முடியாது",
            "புரவலன் அணுகக்கூடியது",
            "புரவலன் அணுக முடியாது",
            "IKE கைகுலுக்கல் பதிலளித்தது",
            "IKE பதில் இல்லை",
            "கட்டமைக்கப்படவில்லை",
            "சமீபத்தில் இணைக்க முடியவில்லை",
        },

        // ---------------- Tiếng Việt ----------------
        ["vi"] = new[]
        {
            "Trợ lý kết nối",
            "Kiểm tra máy chủ đã chọn và chọn giao thức có khả năng kết nối cao nhất. Các bài kiểm tra chạy song song và chỉ kiểm tra khả năng tiếp cận — chúng không thiết lập đường hầm VPN.",
            "Mở trợ lý kết nối",
            "Chạy lại kiểm tra",
            "Dùng giao thức được đề xuất",
            "Phân giải DNS",
            "Ping / độ trễ",
            "Đề xuất: {0}",
            "Không có giao thức nào phản hồi. Kiểm tra kết nối Internet hoặc thử máy chủ khác.",
            "Đang kiểm tra khả năng tiếp cận…",
            "Đã phân giải",
            "Máy chủ là địa chỉ IP",
            "Không có bản ghi DNS",
            "Không thể phân giải máy chủ",
            "Đã phản hồi",
            "Không phản hồi",
            "Có thể tiếp cận",
            "Không thể tiếp cận",
            "Máy chủ có thể tiếp cận",
            "Máy chủ không thể tiếp cận",
            "Bắt tay IKE đã phản hồi",
            "Không có phản hồi IKE",
            "Chưa cấu hình",
            "Gần đây kết nối thất bại",
        },

        // ---------------- 한국어 ----------------
        ["ko"] = new[]
        {
            "연결 도우미",
            "선택한 서버를 테스트하고 연결 가능성이 가장 높은 프로토콜을 선택하세요. 테스트는 병렬로 실행되며 도달 가능성만 확인합니다 — VPN 터널을 시작하지 않습니다.",
            "연결 도우미 열기",
            "테스트 다시 실행",
            "권장 프로토콜 사용",
            "DNS 확인",
            "핑 / 지연 시간",
            "권장: {0}",
            "응답한 프로토콜이 없습니다. 인터넷 연결을 확인하거나 다른 서버를 시도하세요.",
            "도달 가능성 테스트 중…",
            "확인됨",
            "호스트가 IP 주소입니다",
            "DNS 레코드 없음",
            "호스트를 확인할 수 없습니다",
            "응답함",
            "응답 없음",
            "도달 가능",
            "도달 불가",
            "호스트 도달 가능",
            "호스트 도달 불가",
            "IKE 핸드셰이크 응답됨",
            "IKE 응답 없음",
            "구성되지 않음",
            "최근 연결에 실패함",
        },
    };
}
