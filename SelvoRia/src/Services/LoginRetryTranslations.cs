using System;
using System.Collections.Generic;

namespace SelvoRia.Services;

/// <summary>
/// Localized texts the sign-in shows while it tries again after the service could not be reached.
/// Keys are stable identifiers mapped to an index into each language row; English is the fallback
/// when a language has no row.
/// </summary>
internal static class LoginRetryTranslations
{
    /// <summary>
    /// Returns false with an empty value only when the key is unknown. An unknown language falls
    /// back to English and still returns true.
    /// </summary>
    public static bool TryGet(string language, string key, out string value)
    {
        if (Keys.TryGetValue(key, out var index))
        {
            var row = Values.TryGetValue(language, out var found) ? found : Values["en"];
            value = row[index];
            return true;
        }

        value = "";
        return false;
    }

    /// <summary>
    /// Each row is positional, in Keys order. "LoginRetrying" holds two placeholders: {0} is the
    /// attempt being started and {1} the number of attempts in all.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, string[]> Values = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase)
    {
        ["en"] = new[] { "Could not reach the SelvoRia service. Trying again ({0} of {1})..." },
        ["zh"] = new[] { "无法连接到 SelvoRia 服务。正在重试（第 {0} 次，共 {1} 次）..." },
        ["hi"] = new[] { "SelvoRia सेवा तक नहीं पहुंच सके। फिर से कोशिश की जा रही है ({1} में से {0})..." },
        ["es"] = new[] { "No se pudo contactar con el servicio SelvoRia. Reintentando ({0} de {1})..." },
        ["fr"] = new[] { "Impossible de joindre le service SelvoRia. Nouvel essai ({0} sur {1})..." },
        ["ar"] = new[] { "تعذّر الوصول إلى خدمة SelvoRia. جارٍ إعادة المحاولة ({0} من {1})..." },
        ["bn"] = new[] { "SelvoRia পরিষেবায় পৌঁছানো যায়নি। আবার চেষ্টা করা হচ্ছে ({1}-এর মধ্যে {0})..." },
        ["ru"] = new[] { "Не удалось связаться со службой SelvoRia. Повторная попытка ({0} из {1})..." },
        ["pt"] = new[] { "Não foi possível contactar o serviço SelvoRia. Tentando novamente ({0} de {1})..." },
        ["ur"] = new[] { "SelvoRia سروس تک رسائی نہیں ہو سکی۔ دوبارہ کوشش کی جا رہی ہے ({1} میں سے {0})..." },
        ["id"] = new[] { "Tidak dapat menghubungi layanan SelvoRia. Mencoba lagi ({0} dari {1})..." },
        ["de"] = new[] { "Der SelvoRia-Dienst ist nicht erreichbar. Neuer Versuch ({0} von {1})..." },
        ["ja"] = new[] { "SelvoRia サービスに接続できません。再試行しています（{1} 回中 {0} 回目）..." },
        ["sw"] = new[] { "Imeshindwa kufikia huduma ya SelvoRia. Inajaribu tena ({0} kati ya {1})..." },
        ["mr"] = new[] { "SelvoRia सेवेपर्यंत पोहोचता आले नाही. पुन्हा प्रयत्न करत आहे ({1} पैकी {0})..." },
        ["te"] = new[] { "SelvoRia సేవను చేరుకోలేకపోయాము. మళ్లీ ప్రయత్నిస్తోంది ({1}లో {0})..." },
        ["tr"] = new[] { "SelvoRia hizmetine ulaşılamadı. Yeniden deneniyor ({1} denemeden {0}.)..." },
        ["ta"] = new[] { "SelvoRia சேவையை அணுக முடியவில்லை. மீண்டும் முயல்கிறது ({1} இல் {0})..." },
        ["vi"] = new[] { "Không thể kết nối dịch vụ SelvoRia. Đang thử lại ({0}/{1})..." },
        ["ko"] = new[] { "SelvoRia 서비스에 연결할 수 없습니다. 다시 시도하는 중 ({1}회 중 {0}회)..." },
    };

    /// <summary>
    /// These indexes pick the slot in each Values row; a new key needs a new last entry in every
    /// language row, English included.
    /// </summary>
    private static readonly IReadOnlyDictionary<string, int> Keys = new Dictionary<string, int>(StringComparer.Ordinal)
    {
        ["LoginRetrying"] = 0,
    };
}
