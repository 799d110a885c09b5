using UnityEngine;
using UnityEngine.Splines;
using System.Threading.Tasks;  // Thêm thư viện cho Task

// Định nghĩa cấu trúc của một chuỗi di chuyển giữa hai đường cong tại nút nửa
[System.Serializable]
public class SplineRoute
{
    public SplineContainer splineStart; // Đường cong đầu tiên
    public int startKnotIndex;          // Nút bắt đầu trên đường cong đầu tiên
    public SplineContainer splineEnd;   // Đường cong thứ hai
    public int endKnotIndex;            // Nút kết thúc trên đường cong thứ hai
    public bool reverseDirection;       // Đảo chiều di chuyển cho chuyến đi chung (nếu chiều rối)
    public bool delayAtEnd;             // Nếu chuỗi đường cong thứ hai trùng với chuỗi thứ nhất -> cần đợi 2s trước khi quay lại

    // Thêm thuộc tính cho việc gắn TCIA
    public bool attachTCIAObjects; // Cho biết xem TCIA có được gắn vào xe không

    // Các thuộc tính tự động tính (mapping cho nửa cuối)
    [HideInInspector] public Vector3 commonPoint;
    /// <summary>
    /// Computed at runtime, not in the Inspector; Unity still serializes these public fields.
    /// </summary>
    [HideInInspector] public float tStart, tCommonA, tCommonB, tEnd;
}

// Script chính để di chuyển theo nhiều chuỗi trong khi TCIA tìm quanh
public class MultiSplineFollower : MonoBehaviour
{
    /// <summary>
    /// Headers only group fields in the Inspector; the three route arrays are independent lists.
    /// </summary>
    [Header("Tuyến đường 1")]
    // Danh sách các route: mỗi route có 2 đường cong liên kết
    public SplineRoute[] routes;

    [Header("Tuyến đường 2")]
    // Danh sách các route: mỗi route có 2 đường cong liên kết
    public SplineRoute[] routes1;

    [Header("Tuyến đường 3")]
    // Danh sách các route: mỗi route có 2 đường cong liên kết
    public SplineRoute[] routes2;

    /// <summary>
    /// Serialized fields start at zero unless set in the Inspector, so a zero speed leaves the
    /// object still.
    /// </summary>
    [Header("Cài đặt chuyển động")]
    public float speed;                  // Tốc độ di chuyển
    public float rotationSpeed;          // Tốc độ xoay (khi góc lệch lớn)
    public float angleThreshold;         // Ngưỡng góc để áp dụng xoay thủ công

    [Header("Cài đặt quét TCIA")]
    // --- Cấu hình quét TCIA ---
    public float scanRadius;        // Bán kính của vùng phát hiện
}
