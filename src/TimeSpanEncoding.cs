internal static class TimeSpanEncoding {
    private static System.TimeSpan FromFixedPoint(int value) {
        return System.TimeSpan.FromSeconds(value / 65536d);
    }

    private static int ToFixedPoint(System.TimeSpan value) {
        return (int)(value.TotalSeconds * 65536d);
    }

    public static System.TimeSpan ReadTimeSpan(System.ReadOnlySpan<byte> source) {
        return FromFixedPoint(System.Buffers.Binary.BinaryPrimitives.ReadInt32BigEndian(source));
    }

    public static void WriteTimeSpan(System.Span<byte> destination, System.TimeSpan value) {
        System.Buffers.Binary.BinaryPrimitives.WriteInt32BigEndian(destination, ToFixedPoint(value));
    }
}
