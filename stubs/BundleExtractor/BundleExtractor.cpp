// Stand-in for the maker's native BundleExtractor library (BundleExtractor.dll on Windows), which
// 009's ExtractorInterface calls through DllImport. Built by 009's project with g++ into
// libBundleExtractor.so beside the managed assemblies, where Mono finds it. Only the two exports
// the program calls are here:
//  - ExtractPackagesFromZipWithProgress: unpacks an update bundle so the folder mirrors the device
//    root. A bundle is a zip; an entry named "3-<name>.zip" is an inner package whose own entries
//    are unpacked into the folder, any other entry is written there as it is.
//  - PreInstallCleanup: the stand-in knows no pre-install steps of a bundle; it does nothing and
//    returns 1, so the program's own cleanup of the device runs.
// Zip entries stored or deflated (zlib) are read; encrypted entries and ZIP64 are not.
// Return codes: 0 done, 1 nothing done, 2 zip not readable, 3 not a zip or an unsupported entry,
// 4 a file could not be written, 5 an entry name leaves the folder.
#include <zlib.h>

#include <cstdint>
#include <cstring>
#include <filesystem>
#include <fstream>
#include <iterator>
#include <string>
#include <vector>

namespace fs = std::filesystem;

namespace
{
    typedef void (*ProgressCallback)(int value);

    // LPWStr arrives as UTF-16 whatever the platform's wchar_t is.
    std::string ToUtf8(const char16_t* text)
    {
        std::string result;
        for (; text != nullptr && *text != 0; ++text)
        {
            uint32_t c = *text;
            if (c >= 0xD800 && c <= 0xDBFF && text[1] >= 0xDC00 && text[1] <= 0xDFFF)
            {
                c = 0x10000 + ((c - 0xD800) << 10) + (text[1] - 0xDC00);
                ++text;
            }
            if (c < 0x80)
                result += static_cast<char>(c);
            else if (c < 0x800)
            {
                result += static_cast<char>(0xC0 | (c >> 6));
                result += static_cast<char>(0x80 | (c & 0x3F));
            }
            else if (c < 0x10000)
            {
                result += static_cast<char>(0xE0 | (c >> 12));
                result += static_cast<char>(0x80 | ((c >> 6) & 0x3F));
                result += static_cast<char>(0x80 | (c & 0x3F));
            }
            else
            {
                result += static_cast<char>(0xF0 | (c >> 18));
                result += static_cast<char>(0x80 | ((c >> 12) & 0x3F));
                result += static_cast<char>(0x80 | ((c >> 6) & 0x3F));
                result += static_cast<char>(0x80 | (c & 0x3F));
            }
        }
        return result;
    }

    uint32_t Read16(const std::vector<char>& data, size_t at)
    {
        return static_cast<unsigned char>(data[at]) | static_cast<unsigned char>(data[at + 1]) << 8;
    }

    uint32_t Read32(const std::vector<char>& data, size_t at)
    {
        return Read16(data, at) | Read16(data, at + 2) << 16;
    }

    struct Entry
    {
        std::string name;
        std::vector<char> data;
    };

    // Reads every entry of a zip held in memory, from its central directory.
    int ReadZip(const std::vector<char>& zip, std::vector<Entry>& entries)
    {
        if (zip.size() < 22)
            return 3;
        size_t end = zip.size() - 22;
        size_t stop = zip.size() > 22 + 0xFFFF ? zip.size() - 22 - 0xFFFF : 0;
        while (Read32(zip, end) != 0x06054b50)
        {
            if (end == stop)
                return 3;
            --end;
        }
        uint32_t count = Read16(zip, end + 10);
        size_t at = Read32(zip, end + 16);
        for (uint32_t i = 0; i < count; ++i)
        {
            if (at + 46 > zip.size() || Read32(zip, at) != 0x02014b50)
                return 3;
            uint32_t flags = Read16(zip, at + 8);
            uint32_t method = Read16(zip, at + 10);
            uint32_t packed = Read32(zip, at + 20);
            uint32_t size = Read32(zip, at + 24);
            uint32_t nameLength = Read16(zip, at + 28);
            size_t local = Read32(zip, at + 42);
            Entry entry;
            entry.name.assign(&zip[at + 46], nameLength);
            at += 46 + nameLength + Read16(zip, at + 30) + Read16(zip, at + 32);

            if ((flags & 1) != 0 || (method != 0 && method != 8))
                return 3;
            if (local + 30 > zip.size() || Read32(zip, local) != 0x04034b50)
                return 3;
            size_t start = local + 30 + Read16(zip, local + 26) + Read16(zip, local + 28);
            if (start + packed > zip.size())
                return 3;
            entry.data.resize(size);
            if (method == 0)
            {
                if (packed != size)
                    return 3;
                std::memcpy(entry.data.data(), &zip[start], size);
            }
            else
            {
                z_stream stream = {};
                if (inflateInit2(&stream, -MAX_WBITS) != Z_OK)
                    return 3;
                stream.next_in = reinterpret_cast<Bytef*>(const_cast<char*>(&zip[start]));
                stream.avail_in = packed;
                stream.next_out = reinterpret_cast<Bytef*>(entry.data.data());
                stream.avail_out = size;
                int status = inflate(&stream, Z_FINISH);
                inflateEnd(&stream);
                if (status != Z_STREAM_END || stream.total_out != size)
                    return 3;
            }
            entries.push_back(entry);
        }
        return 0;
    }

    // Writes one entry under the folder; a name ending in '/' is a folder.
    int WriteEntry(const fs::path& folder, const Entry& entry)
    {
        std::string name = entry.name;
        for (char& c : name)
            if (c == '\\')
                c = '/';
        fs::path relative = fs::path(name).lexically_normal();
        if (relative.is_absolute() || relative.empty() || *relative.begin() == "..")
            return 5;
        fs::path target = folder / relative;
        std::error_code error;
        if (!name.empty() && name.back() == '/')
        {
            fs::create_directories(target, error);
            return error ? 4 : 0;
        }
        fs::create_directories(target.parent_path(), error);
        std::ofstream output(target, std::ios::binary | std::ios::trunc);
        output.write(entry.data.data(), entry.data.size());
        return output ? 0 : 4;
    }

    bool IsInnerPackage(const std::string& name)
    {
        return name.size() > 6 && name.compare(0, 2, "3-") == 0 && name.find('/') == std::string::npos
            && name.compare(name.size() - 4, 4, ".zip") == 0;
    }
}

extern "C" int ExtractPackagesFromZipWithProgress(const char16_t* zipPath, const char16_t* extractPath, ProgressCallback progress)
{
    std::ifstream input(ToUtf8(zipPath), std::ios::binary);
    if (!input)
        return 2;
    std::vector<char> zip((std::istreambuf_iterator<char>(input)), std::istreambuf_iterator<char>());

    std::vector<Entry> entries;
    int status = ReadZip(zip, entries);
    if (status != 0)
        return status;

    fs::path folder = ToUtf8(extractPath);
    if (progress != nullptr)
        progress(0);
    for (size_t i = 0; i < entries.size(); ++i)
    {
        if (IsInnerPackage(entries[i].name))
        {
            std::vector<Entry> inner;
            status = ReadZip(entries[i].data, inner);
            for (size_t j = 0; status == 0 && j < inner.size(); ++j)
                status = WriteEntry(folder, inner[j]);
        }
        else
        {
            status = WriteEntry(folder, entries[i]);
        }
        if (status != 0)
            return status;
        if (progress != nullptr)
            progress(static_cast<int>((i + 1) * 100 / entries.size()));
    }
    return 0;
}

extern "C" int PreInstallCleanup(const char16_t* zipPath, const char16_t* extractPath, const char16_t* drive)
{
    return 1;
}
