/*
 * Publishes a string payload to a topic through the class's MQTT client and logs the outcome.
 */
using UnityEngine;
using MQTTnet;
using MQTTnet.Client;
using System.Threading.Tasks;

public partial class MqttUnityClient : MonoBehaviour
{
    // Phương thức publish MQTT chung
    public async Task PublishAsync(string topic, string payload)
    {
        var message = new MqttApplicationMessageBuilder()
            .WithTopic(topic)
            .WithPayload(payload)
            .Build();

        var result = await mqttClient.PublishAsync(message);

        // Only a null result counts as failure; any returned result is logged as success.
        if (result == null)
        {
            Debug.LogError("Gửi dữ liệu thất bại.");
        }
        else
        {
            Debug.Log($"Gửi dữ liệu thành công: {topic} - {payload}");
        }
    }
}
