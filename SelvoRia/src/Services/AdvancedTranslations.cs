/*
 * Supplies localized text for the advanced settings screen, covering TLS SNI spoof hostnames for
 * HTTPS and SMTP, an IP and CIDR bypass list entered one per line, a reset action and auto
 * reconnect. The strings live in one ordered key list and one string array per language code. The
 * two are matched purely by position, so a key's index in the list picks the same slot in
 * whichever language array is chosen. A lookup finds the key's index, takes the requested
 * language's array or falls back to English, and reads that slot. Both tables are static and built
 * once when the type initializes, and the lookup only reads them.
 */
using System;
using System.Collections.Generic;

namespace SelvoRia.Services;

/// <summary>
/// Stateless holder of the two private tables and the one accessor that reads them. Being internal,
/// it is reachable only from inside this assembly. A missing key is reported through a false
/// return, never through an exception, so callers can test the result without a try block.
/// </summary>
internal static class AdvancedTranslations
{
    /// <summary>
    /// Defines the slot order shared by every language array. A key's zero-based position here is
    /// the index read from the chosen array, so Reset at position 10 reads the eleventh string of
    /// each language. The list holds 13 keys. Adding one means adding its translation at the same
    /// position in every language array. Inserting in the middle shifts every later slot, so every
    /// array must shift with it. Matching against this list is case-sensitive, unlike the language
    /// lookup.
    /// </summary>
    private static readonly string[] Keys = new[]
    {
        "Advanced",
        "AdvancedSettings", "AdvancedSettingsHelper",
        "TlsHttpsSpoof", "TlsSmtpSpoof", "TlsSpoofHelper",
        "IpBypass", "IpBypassHelper", "IpBypassPlaceholder",
        "ChangesApplyNextConnection", "Reset", "AutoReconnect", "AutoReconnectHelper",
    };

    /// <summary>
    /// Maps each of 20 language codes to an array whose strings follow the key order above. The
    /// comparer ignores case, so DE, De and de all find the German array. Codes are still compared
    /// whole, so a regional tag such as pt-BR or zh-CN does not match pt or zh and falls back to
    /// English. The en entry must stay present because the fallback reads it by indexer. Some
    /// escapes are part of the text, such as the newlines separating the IP bypass examples and the
    /// U+200C zero-width non-joiner characters in the Telugu strings.
    /// </summary>
    private static readonly Dictionary<string, string[]> Values = new(StringComparer.OrdinalIgnoreCase)
    {
        ["en"] = new[]
        {
            "Advanced",
            "Advanced settings",
            "Fine-tune encrypted transports and traffic routing.",
            "HTTPS spoof hostname",
            "SMTP spoof hostname",
            "Sets the SNI hostname shown by each TLS transport. Leave a field blank to disable spoofing for that transport.",
            "IP Bypass",
            "Enter one IP address or CIDR subnet per line. Traffic to these destinations will use your normal internet connection instead of the VPN.",
            "Examples:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "Changes apply the next time you connect. Routes are applied securely by the SelvoRia background service.",
            "Reset",
            "Auto reconnect",
            "Automatically re-establish the VPN if the connection drops unexpectedly. Works with every protocol.",
        },
        ["zh"] = new[]
        {
            "高级",
            "高级设置",
            "微调加密传输和流量路由。",
            "HTTPS 伪装主机名",
            "SMTP 伪装主机名",
            "设置每种 TLS 传输显示的 SNI 主机名。留空可为该传输禁用伪装。",
            "IP 绕过",
            "每行输入一个 IP 地址或 CIDR 子网。前往这些目标的流量将使用普通互联网连接，而不经过 VPN。",
            "示例：\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "更改将在下次连接时生效。路由由 SelvoRia 后台服务安全应用。",
            "重置",
            "自动重连",
            "如果连接意外断开，自动重新建立 VPN。适用于所有协议。",
        },
        ["hi"] = new[]
        {
            "उन्नत",
            "उन्नत सेटिंग्स",
            "एन्क्रिप्टेड ट्रांसपोर्ट और ट्रैफ़िक रूटिंग को समायोजित करें।",
            "HTTPS स्पूफ होस्टनाम",
            "SMTP स्पूफ होस्टनाम",
            "हर TLS ट्रांसपोर्ट द्वारा दिखाया गया SNI होस्टनाम सेट करता है। बंद करने के लिए फ़ील्ड खाली छोड़ें।",
            "IP बायपास",
            "हर पंक्ति में एक IP पता या CIDR सबनेट डालें। इन गंतव्यों का ट्रैफ़िक VPN के बजाय सामान्य इंटरनेट कनेक्शन का उपयोग करेगा।",
            "उदाहरण:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "बदलाव अगली बार कनेक्ट करने पर लागू होंगे। रूट SelvoRia की पृष्ठभूमि सेवा द्वारा सुरक्षित रूप से लागू किए जाते हैं।",
            "रीसेट",
            "स्वतः पुनः कनेक्ट",
            "यदि कनेक्शन अप्रत्याशित रूप से टूट जाए तो VPN स्वतः पुनः स्थापित करें। हर प्रोटोकॉल के साथ काम करता है।",
        },
        ["es"] = new[]
        {
            "Avanzado",
            "Configuración avanzada",
            "Ajusta los transportes cifrados y el enrutamiento del tráfico.",
            "Host de suplantación HTTPS",
            "Host de suplantación SMTP",
            "Define el nombre SNI mostrado por cada transporte TLS. Deja un campo vacío para desactivar la suplantación.",
            "Omisión de IP",
            "Introduce una dirección IP o subred CIDR por línea. El tráfico a estos destinos usará tu conexión normal en lugar de la VPN.",
            "Ejemplos:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "Los cambios se aplican en la próxima conexión. El servicio en segundo plano de SelvoRia aplica las rutas de forma segura.",
            "Restablecer",
            "Reconexión automática",
            "Restablece la VPN automáticamente si la conexión se cae de forma inesperada. Funciona con todos los protocolos.",
        },
        ["fr"] = new[]
        {
            "Avancé",
            "Paramètres avancés",
            "Ajustez les transports chiffrés et le routage du trafic.",
            "Nom d’hôte simulé HTTPS",
            "Nom d’hôte simulé SMTP",
            "Définit le nom SNI présenté par chaque transport TLS. Laissez vide pour désactiver la simulation.",
            "Contournement IP",
            "Saisissez une adresse IP ou un sous-réseau CIDR par ligne. Le trafic vers ces destinations utilisera votre connexion normale plutôt que le VPN.",
            "Exemples :\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "Les modifications s’appliquent à la prochaine connexion. Le service d’arrière-plan SelvoRia applique les routes en toute sécurité.",
            "Réinitialiser",
            "Reconnexion automatique",
            "Rétablit automatiquement le VPN si la connexion tombe de façon inattendue. Compatible avec tous les protocoles.",
        },
        ["ar"] = new[]
        {
            "متقدم",
            "الإعدادات المتقدمة",
            "اضبط وسائل النقل المشفرة وتوجيه حركة المرور.",
            "اسم مضيف تمويه HTTPS",
            "اسم مضيف تمويه SMTP",
            "يضبط اسم SNI الذي تعرضه كل وسيلة TLS. اترك الحقل فارغاً لتعطيل التمويه.",
            "تجاوز IP",
            "أدخل عنوان IP أو شبكة CIDR واحدة في كل سطر. ستستخدم الحركة إلى هذه الوجهات اتصال الإنترنت العادي بدلاً من VPN.",
            "أمثلة:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "تُطبق التغييرات عند الاتصال التالي. تطبق خدمة SelvoRia الخلفية المسارات بأمان.",
            "إعادة ضبط",
            "إعادة الاتصال التلقائي",
            "يعيد إنشاء VPN تلقائياً إذا انقطع الاتصال بشكل غير متوقع. يعمل مع كل بروتوكول.",
        },
        ["bn"] = new[]
        {
            "উন্নত",
            "উন্নত সেটিংস",
            "এনক্রিপ্ট করা পরিবহন ও ট্রাফিক রাউটিং ঠিক করুন।",
            "HTTPS স্পুফ হোস্টনাম",
            "SMTP স্পুফ হোস্টনাম",
            "প্রতিটি TLS পরিবহনের দেখানো SNI হোস্টনাম নির্ধারণ করে। বন্ধ করতে ঘরটি খালি রাখুন।",
            "IP বাইপাস",
            "প্রতি লাইনে একটি IP ঠিকানা বা CIDR সাবনেট লিখুন। এসব গন্তব্যের ট্রাফিক VPN-এর বদলে সাধারণ ইন্টারনেট ব্যবহার করবে।",
            "উদাহরণ:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "পরবর্তী সংযোগে পরিবর্তন কার্যকর হবে। SelvoRia-এর ব্যাকগ্রাউন্ড সেবা নিরাপদে রুট প্রয়োগ করে।",
            "রিসেট",
            "স্বয়ংক্রিয় পুনঃসংযোগ",
            "সংযোগ অপ্রত্যাশিতভাবে বিচ্ছিন্ন হলে VPN স্বয়ংক্রিয়ভাবে পুনঃপ্রতিষ্ঠা করে। প্রতিটি প্রোটোকলে কাজ করে।",
        },
        ["ru"] = new[]
        {
            "Дополнительно",
            "Расширенные настройки",
            "Настройте шифрованные транспорты и маршрутизацию трафика.",
            "Имя подмены HTTPS",
            "Имя подмены SMTP",
            "Задаёт имя SNI для каждого TLS-транспорта. Оставьте поле пустым, чтобы отключить подмену.",
            "Обход IP",
            "Введите один IP-адрес или подсеть CIDR в строке. Трафик к этим адресам пойдёт через обычное подключение, минуя VPN.",
            "Примеры:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "Изменения применятся при следующем подключении. Фоновая служба SelvoRia безопасно применяет маршруты.",
            "Сбросить",
            "Автоматическое переподключение",
            "Автоматически восстанавливает VPN при неожиданном разрыве соединения. Работает со всеми протоколами.",
        },
        ["pt"] = new[]
        {
            "Avançado",
            "Configurações avançadas",
            "Ajuste transportes criptografados e o roteamento de tráfego.",
            "Host de disfarce HTTPS",
            "Host de disfarce SMTP",
            "Define o nome SNI mostrado por cada transporte TLS. Deixe em branco para desativar.",
            "Desvio de IP",
            "Digite um endereço IP ou sub-rede CIDR por linha. O tráfego para esses destinos usará sua conexão normal em vez da VPN.",
            "Exemplos:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "As alterações valem na próxima conexão. O serviço em segundo plano do SelvoRia aplica as rotas com segurança.",
            "Redefinir",
            "Reconexão automática",
            "Restabelece a VPN automaticamente se a conexão cair inesperadamente. Funciona com todos os protocolos.",
        },
        ["ur"] = new[]
        {
            "اعلیٰ",
            "اعلیٰ ترتیبات",
            "خفیہ ٹرانسپورٹ اور ٹریفک روٹنگ کو ایڈجسٹ کریں۔",
            "HTTPS اسپوف ہوسٹ نام",
            "SMTP اسپوف ہوسٹ نام",
            "ہر TLS ٹرانسپورٹ کا دکھایا گیا SNI ہوسٹ نام مقرر کرتا ہے۔ بند کرنے کے لیے خالی چھوڑیں۔",
            "IP بائی پاس",
            "ہر سطر میں ایک IP پتہ یا CIDR سب نیٹ درج کریں۔ ان مقامات کی ٹریفک VPN کے بجائے عام انٹرنیٹ استعمال کرے گی۔",
            "مثالیں:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "تبدیلیاں اگلے کنکشن پر لاگو ہوں گی۔ SelvoRia پس منظر سروس روٹس کو محفوظ طریقے سے لاگو کرتی ہے۔",
            "ری سیٹ",
            "خودکار دوبارہ کنکشن",
            "اگر کنکشن غیر متوقع طور پر منقطع ہو جائے تو VPN خودکار طور پر دوبارہ قائم کرتا ہے۔ ہر پروٹوکول کے ساتھ کام کرتا ہے۔",
        },
        ["id"] = new[]
        {
            "Lanjutan",
            "Pengaturan lanjutan",
            "Sesuaikan transport terenkripsi dan perutean lalu lintas.",
            "Nama host samaran HTTPS",
            "Nama host samaran SMTP",
            "Mengatur nama SNI yang ditampilkan tiap transport TLS. Kosongkan untuk menonaktifkan penyamaran.",
            "Pintas IP",
            "Masukkan satu alamat IP atau subnet CIDR per baris. Lalu lintas ke tujuan ini memakai koneksi biasa, bukan VPN.",
            "Contoh:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "Perubahan berlaku saat koneksi berikutnya. Layanan latar belakang SelvoRia menerapkan rute dengan aman.",
            "Atur ulang",
            "Sambungkan ulang otomatis",
            "Membangun kembali VPN secara otomatis jika koneksi terputus tak terduga. Berfungsi dengan semua protokol.",
        },
        ["de"] = new[]
        {
            "Erweitert",
            "Erweiterte Einstellungen",
            "Verschlüsselte Transporte und Datenverkehrsrouten anpassen.",
            "HTTPS-Tarnhostname",
            "SMTP-Tarnhostname",
            "Legt den SNI-Hostnamen jedes TLS-Transports fest. Leer lassen, um die Tarnung zu deaktivieren.",
            "IP-Umgehung",
            "Geben Sie pro Zeile eine IP-Adresse oder ein CIDR-Subnetz ein. Der Verkehr zu diesen Zielen nutzt die normale Internetverbindung statt des VPN.",
            "Beispiele:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "Änderungen gelten ab der nächsten Verbindung. Der SelvoRia-Hintergrunddienst wendet die Routen sicher an.",
            "Zurücksetzen",
            "Automatische Wiederverbindung",
            "Stellt das VPN automatisch wieder her, wenn die Verbindung unerwartet abbricht. Funktioniert mit allen Protokollen.",
        },
        ["ja"] = new[]
        {
            "詳細",
            "詳細設定",
            "暗号化トランスポートとトラフィック経路を調整します。",
            "HTTPS 偽装ホスト名",
            "SMTP 偽装ホスト名",
            "各 TLS トランスポートが示す SNI ホスト名を設定します。空欄にすると偽装を無効にします。",
            "IP バイパス",
            "1 行に 1 つの IP アドレスまたは CIDR サブネットを入力します。これら宛ての通信は VPN ではなく通常の接続を使います。",
            "例:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "変更は次回接続時に反映されます。SelvoRia のバックグラウンドサービスが安全にルートを適用します。",
            "リセット",
            "自動再接続",
            "接続が予期せず切断された場合に VPN を自動的に再確立します。すべてのプロトコルで動作します。",
        },
        ["sw"] = new[]
        {
            "Mahiri",
            "Mipangilio ya mahiri",
            "Rekebisha usafiri uliosimbwa na uelekezaji wa trafiki.",
            "Jina bandia la HTTPS",
            "Jina bandia la SMTP",
            "Huweka jina la SNI linaloonyeshwa na kila usafiri wa TLS. Acha wazi kuzima.",
            "Upitaji wa IP",
            "Weka anwani moja ya IP au subnet ya CIDR kwa kila mstari. Trafiki ya maeneo haya itatumia intaneti ya kawaida badala ya VPN.",
            "Mifano:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "Mabadiliko yatatumika unapounganisha tena. Huduma ya usuli ya SelvoRia hutumia njia kwa usalama.",
            "Weka upya",
            "Unganisha upya kiotomatiki",
            "Hujenga upya VPN kiotomatiki ikiwa muunganisho utakatika bila kutarajiwa. Hufanya kazi na kila itifaki.",
        },
        ["mr"] = new[]
        {
            "प्रगत",
            "प्रगत सेटिंग्ज",
            "एन्क्रिप्टेड ट्रान्सपोर्ट आणि ट्रॅफिक रूटिंग समायोजित करा.",
            "HTTPS स्पूफ होस्टनाव",
            "SMTP स्पूफ होस्टनाव",
            "प्रत्येक TLS ट्रान्सपोर्टचे SNI होस्टनाव ठरवते. बंद करण्यासाठी रिकामे ठेवा.",
            "IP बायपास",
            "प्रत्येक ओळीत एक IP पत्ता किंवा CIDR सबनेट द्या. या ठिकाणांची ट्रॅफिक VPN ऐवजी सामान्य इंटरनेट वापरेल.",
            "उदाहरणे:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "बदल पुढील कनेक्शनला लागू होतील. SelvoRia पार्श्वभूमी सेवा रूट सुरक्षितपणे लागू करते.",
            "रीसेट",
            "स्वयं पुन्हा कनेक्ट",
            "कनेक्शन अनपेक्षितपणे तुटल्यास VPN स्वयंचलितपणे पुन्हा स्थापित करते. प्रत्येक प्रोटोकॉलसह कार्य करते.",
        },
        ["te"] = new[]
        {
            "అధునాతన",
            "అధునాతన సెట్టింగ్\u200Cలు",
            "ఎన్\u200Cక్రిప్టెడ్ రవాణా మరియు ట్రాఫిక్ రూటింగ్\u200Cను సర్దుబాటు చేయండి.",
            "HTTPS స్పూఫ్ హోస్ట్ పేరు",
            "SMTP స్పూఫ్ హోస్ట్ పేరు",
            "ప్రతి TLS రవాణా చూపే SNI హోస్ట్ పేరును సెట్ చేస్తుంది. ఆపడానికి ఖాళీగా ఉంచండి.",
            "IP బైపాస్",
            "ఒక్కో వరుసలో ఒక IP చిరునామా లేదా CIDR సబ్\u200Cనెట్ నమోదు చేయండి. ఈ గమ్యాల ట్రాఫిక్ VPNకు బదులు సాధారణ ఇంటర్నెట్\u200Cను వాడుతుంది.",
            "ఉదాహరణలు:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "తదుపరి కనెక్షన్\u200Cలో మార్పులు వర్తిస్తాయి. SelvoRia నేపథ్య సేవ రూట్లను సురక్షితంగా వర్తింపజేస్తుంది.",
            "రీసెట్",
            "స్వయంచాలక పునఃసంధానం",
            "కనెక్షన్ ఊహించని విధంగా తెగిపోతే VPNను స్వయంచాలకంగా పునఃస్థాపిస్తుంది. ప్రతి ప్రోటోకాల్\u200Cతో పనిచేస్తుంది.",
        },
        ["tr"] = new[]
        {
            "Gelişmiş",
            "Gelişmiş ayarlar",
            "Şifreli aktarımları ve trafik yönlendirmesini ayarlayın.",
            "HTTPS taklit ana bilgisayarı",
            "SMTP taklit ana bilgisayarı",
            "Her TLS aktarımının gösterdiği SNI adını belirler. Taklidi kapatmak için boş bırakın.",
            "IP Atlama",
            "Her satıra bir IP adresi veya CIDR alt ağı girin. Bu hedeflere trafik VPN yerine normal bağlantınızı kullanır.",
            "Örnekler:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "Değişiklikler sonraki bağlantıda uygulanır. SelvoRia arka plan hizmeti rotaları güvenle uygular.",
            "Sıfırla",
            "Otomatik yeniden bağlanma",
            "Bağlantı beklenmedik şekilde koparsa VPN'i otomatik olarak yeniden kurar. Tüm protokollerle çalışır.",
        },
        ["ta"] = new[]
        {
            "மேம்பட்ட",
            "மேம்பட்ட அமைப்புகள்",
            "மறையாக்கப்பட்ட போக்குவரத்தையும் வழித்தடத்தையும் சரிசெய்யவும்.",
            "HTTPS போலி புரவலன் பெயர்",
            "SMTP போலி புரவலன் பெயர்",
            "ஒவ்வொரு TLS போக்குவரத்தும் காட்டும் SNI பெயரை அமைக்கிறது. முடக்க காலியாக விடவும்.",
            "IP புறவழி",
            "ஒரு வரிக்கு ஒரு IP முகவரி அல்லது CIDR துணைவலையை உள்ளிடவும். இவற்றுக்கான போக்குவரத்து VPN-க்கு பதிலாக இயல்பான இணையத்தைப் பயன்படுத்தும்.",
            "எடுத்துக்காட்டுகள்:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "மாற்றங்கள் அடுத்த இணைப்பில் செயல்படும். SelvoRia பின்னணி சேவை வழிகளைப் பாதுகாப்பாகப் பயன்படுத்துகிறது.",
            "மீட்டமை",
            "தானியங்கி மறுஇணைப்பு",
            "இணைப்பு எதிர்பாராதவிதமாக துண்டிக்கப்பட்டால் VPN ஐ தானாக மீண்டும் நிறுவும். எல்லா நெறிமுறைகளுடனும் வேலை செய்யும்.",
        },
        ["vi"] = new[]
        {
            "Nâng cao",
            "Cài đặt nâng cao",
            "Tinh chỉnh giao thức mã hóa và định tuyến lưu lượng.",
            "Tên máy giả lập HTTPS",
            "Tên máy giả lập SMTP",
            "Đặt tên SNI hiển thị bởi từng giao thức TLS. Để trống để tắt giả lập.",
            "Bỏ qua IP",
            "Nhập một địa chỉ IP hoặc mạng con CIDR mỗi dòng. Lưu lượng đến các đích này dùng kết nối thường thay vì VPN.",
            "Ví dụ:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "Thay đổi áp dụng ở lần kết nối tiếp theo. Dịch vụ nền SelvoRia áp dụng các tuyến một cách an toàn.",
            "Đặt lại",
            "Tự động kết nối lại",
            "Tự động thiết lập lại VPN nếu kết nối bị ngắt ngoài ý muốn. Hoạt động với mọi giao thức.",
        },
        ["ko"] = new[]
        {
            "고급",
            "고급 설정",
            "암호화 전송과 트래픽 라우팅을 조정합니다.",
            "HTTPS 위장 호스트 이름",
            "SMTP 위장 호스트 이름",
            "각 TLS 전송이 표시할 SNI 호스트 이름을 설정합니다. 비워 두면 위장을 끕니다.",
            "IP 우회",
            "한 줄에 IP 주소 또는 CIDR 서브넷 하나를 입력하세요. 해당 목적지 트래픽은 VPN 대신 일반 인터넷 연결을 사용합니다.",
            "예:\n192.168.1.10\n10.0.0.0/8\n2001:db8::/32",
            "변경 사항은 다음 연결부터 적용됩니다. SelvoRia 백그라운드 서비스가 경로를 안전하게 적용합니다.",
            "초기화",
            "자동 재연결",
            "연결이 예기치 않게 끊어지면 VPN을 자동으로 다시 설정합니다. 모든 프로토콜에서 작동합니다.",
        },
    };

    /// <summary>
    /// Resolves a key to display text for a language in three steps: locate the key, choose the
    /// language array, then read the slot. It returns true whenever the key is known, even if the
    /// language is not, because an unknown language silently yields English. It returns false only
    /// for keys absent from the list. For example, TryGet("DE", "Reset") finds index 10, matches
    /// the German array despite the case and yields Zurücksetzen. TryGet("it", "AutoReconnect")
    /// finds index 11, has no Italian array and yields the English Auto reconnect.
    /// </summary>
    public static bool TryGet(string language, string key, out string value)
    {
        // Linear scan with default string equality, so the match is ordinal and case-sensitive. As
        // a result, reset or RESET give -1 even though the language lookup below ignores case. A
        // null key also gives -1, since no entry in the list is null, and it ends in the false
        // branch without touching the language table.
        var index = Array.IndexOf(Keys, key);
        // A non-negative index is the only case that yields a translation. The language is
        // consulted only after the key is confirmed, so an unknown key never reaches the
        // dictionary and never causes a language-related exception.
        if (index >= 0)
        {
            // Falls back to the English array whenever the language code has no entry, so a known
            // key always produces some string rather than a miss. A null language reaches this
            // line only together with a known key, and then TryGetValue throws
            // ArgumentNullException. The en indexer runs only on the fallback path, so a missing
            // en entry would surface only for unlisted languages.
            var entries = Values.TryGetValue(language, out var translated) ? translated : Values["en"];
            // Reads the slot by position and relies on the chosen array following the key order.
            // An array shorter than the key list would throw IndexOutOfRangeException here. An
            // array with a misplaced entry would return another key's label with no error at all.
            // For index 8 in English, the result is the multi-line IP examples text with its
            // embedded newlines.
            value = entries[index];
            return true;
        }

        // The out parameter must be assigned on every path, so a miss sets it to an empty string
        // before reporting failure. Callers should rely on the return value, not on the content of
        // value, to tell a hit from a miss.
        value = "";
        // False means this table does not know the key at all, as opposed to lacking the requested
        // language, which is handled by the English fallback and still returns true.
        return false;
    }
}
