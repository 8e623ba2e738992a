/// <summary>
/// A factory turns a source stream into a readable audio stream with sample and volume properties.
/// </summary>
public interface IAudioStreamFactory {
    IAudioStream GetStream(System.IO.Stream source);
}

public interface IAudioStream {
    int Read(byte[] buffer, int offset, int length);
    long Length { get; }
    int SampleSize { get; }
    bool Compressed { get; }
    float Volume { get; set; }
}
