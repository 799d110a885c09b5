/*
 * Lets MqttUnityClient reach the MQTT client owned by its assigned controller.
 */
using UnityEngine;
using MQTTnet;

public partial class MqttUnityClient : MonoBehaviour
{
    public MqttClientController mqttClientController; // Tham chiếu tới MqttClientController
    private IMqttClient mqttClient => mqttClientController.mqttClient;
}
