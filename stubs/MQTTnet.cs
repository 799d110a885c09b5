// Thay thế nhỏ cho các tên của MQTTnet 4, chuyển sang MQTTnet 5.
namespace MQTTnet.Client
{
}

namespace MQTTnet
{
    public class MqttFactory : MqttClientFactory
    {
    }
}
