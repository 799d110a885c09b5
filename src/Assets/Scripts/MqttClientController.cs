/*
 * Creates an MQTTnet client on start and connects it over TCP to the configured broker, exposing
 * the client and connection state.
 */
using UnityEngine;
using MQTTnet;
using MQTTnet.Client;

public class MqttClientController : MonoBehaviour
{
    public string mqttBrokerAddress;
    public int mqttPort;

    public IMqttClient mqttClient { get; private set; }
    /// <summary>
    /// False before Start has created the client and while the connection is not up.
    /// </summary>
    public bool IsConnected => mqttClient != null && mqttClient.IsConnected;

    private async void Start()
    {
        mqttClient = new MqttFactory().CreateMqttClient();

        var options = new MqttClientOptionsBuilder()
            .WithTcpServer(mqttBrokerAddress, mqttPort)
            .Build();

        await mqttClient.ConnectAsync(options, System.Threading.CancellationToken.None);
        Debug.Log("Connected to MQTT broker as publisher.");
    }
}
