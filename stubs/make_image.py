#!/usr/bin/env python3
# Makes NOBU14PK.mem beside this script: the memory image that the stand-in in stubs/Tool serves
# in place of the game's process. It holds a small made-up game state, nothing taken from the real
# game, in the stand-in's block format: a little-endian Int32 address, an Int32 length and that
# many bytes, per block. Run it again after changing it: python3 stubs/make_image.py
import os
import struct

BEGIN = 0x00400000          # the index address table; each entry is 16 bytes
BUSYOU_SIZE = 368           # Reference.BusyouDataSize
BUSYOU_COUNT = 3622         # Reference.BusyouDataCount

blocks = []
next_free = BEGIN + 0x1000


def alloc(size):
    global next_free
    address = next_free
    next_free += (size + 0xFFF) & ~0xFFF
    return address


def put(address, data):
    data = bytes(data).rstrip(b'\0') or b'\0'
    blocks.append((address, data))


def text(buf, offset, value, size):
    data = value.encode('cp932')
    assert len(data) < size, value
    buf[offset:offset + len(data)] = data


def i16(buf, offset, value):
    struct.pack_into('<h', buf, offset, value)


def i32(buf, offset, value):
    struct.pack_into('<i', buf, offset, value)


def table(index, size, count, first=None):
    """count records of size bytes, listed by a pointer array that entry index points at."""
    array = alloc(count * 4)
    first = first or alloc(size * count)
    addresses = [first + size * i for i in range(count)]
    put(array, struct.pack('<%di' % count, *addresses))
    put(BEGIN + 0x10 * index, struct.pack('<ii', array, array + count * 4))
    return addresses


def pointer_list(items):
    """A list head and its nodes (next, previous, data); an empty list points at itself."""
    head = alloc(12 * (len(items) + 1))
    nodes = [head + 12 * (i + 1) for i in range(len(items))]
    ends = nodes or [head]
    put(head, struct.pack('<iii', ends[0], ends[-1], 0))
    for i, node in enumerate(nodes):
        following = nodes[i + 1] if i + 1 < len(nodes) else head
        previous = nodes[i - 1] if i else head
        put(node, struct.pack('<iii', following, previous, items[i]))
    return head


# シナリオ名と開始日・現在日 (年 Int16, 月, 日, 時 Int16)
scenario = alloc(0x1D2)
buf = bytearray(0x1D2)
text(buf, 0x04, '架空の合戦', 23)
buf[0x1C6:0x1D2] = struct.pack('<hBBhhBBh', 1559, 3, 1, 0, 1559, 5, 1, 12)
put(scenario, buf)
put(BEGIN + 0x224, struct.pack('<i', scenario))

# 武将: the search finds record 0 by its bytes at offset 4 and the count just before it.
count_word = alloc(4 + BUSYOU_SIZE * BUSYOU_COUNT)
put(count_word, struct.pack('<i', BUSYOU_COUNT))
B = table(1, BUSYOU_SIZE, BUSYOU_COUNT, count_word + 4)
S = table(2, 0x10E4, 2)          # 勢力
G = table(3, 0x128, 3)           # 軍団
K = table(4, 0x2E44, 4)          # 拠点 (its ten 区画 end at 0x2E44)
N = table(5, 0x30, 4)            # 拠点名
C = table(0x0E, 0x38, 2)         # 地方
Q = table(0x0C, 0x8C, 3)         # 国
H = table(0x0B, 0x48, 3)         # 家宝
T = table(0x12, 0xF4, 247)       # 特性
R = table(0x19, 0x40, 3)         # 軍略

# 特性: ID is the position, SortID (0xB3) keeps that order; 系統 (0xA9) 6 is 役職, 7 is 官位.
named = {240: ('守護', 'しゅご', 6), 241: ('守護代', 'しゅごだい', 6), 242: ('管領', 'かんれい', 6),
         243: ('弾正忠', 'だんじょうのじょう', 7), 244: ('治部大輔', 'じぶのたいふ', 7), 245: ('上総介', 'かずさのすけ', 7)}
for i, address in enumerate(T):
    name, yomi, keitou = named.get(i, ('特性%03d' % i, 'とくせい', i % 6))
    buf = bytearray(0xF4)
    text(buf, 0x04, name, 13)
    text(buf, 0x11, yomi, 21)
    buf[0xA9] = keitou
    buf[0xB3] = i
    put(address, buf)

# 武将: 0 浪人, 1 織田信長 (当主), 2 柴田勝家 (岐阜の軍団長), 3 前田利家, 4 今川義元 (当主), 5 丹羽長秀, 6 太原雪斎
officers = [
    # 姓, 名, 姓読み, 名読み, 身分, 軍団, 勢力, 所在拠点, 血族, 統武知政, 生年, 特性
    (None, None, '', '', 3, 0, 0, K[3], 1, (40, 45, 55, 60), 1507, []),
    ('織田', '信長', 'おだ', 'のぶなが', 7, G[0], S[0], K[0], 2, (95, 85, 90, 92), 1534, [241, 243, 3]),
    ('柴田', '勝家', 'しばた', 'かついえ', 7, G[1], S[0], K[1], 3, (88, 90, 60, 55), 1522, [1]),
    ('前田', '利家', 'まえだ', 'としいえ', 7, G[1], S[0], K[2], 4, (80, 88, 65, 70), 1538, []),
    ('今川', '義元', 'いまがわ', 'よしもと', 7, G[2], S[1], K[3], 5, (82, 60, 85, 88), 1519, [240, 244]),
    ('丹羽', '長秀', 'にわ', 'ながひで', 7, G[0], S[0], K[0], 6, (78, 70, 80, 85), 1535, []),
    ('太原', '雪斎', 'たいげん', 'せっさい', 7, G[2], S[1], K[3], 7, (85, 40, 95, 90), 1496, [2]),
]
for i, (sei, mei, seiyomi, meiyomi, mibun, gundan, seiryoku, kyoten, ketsuzoku, stats, seinen, tokusei) in enumerate(officers):
    buf = bytearray(BUSYOU_SIZE)
    if sei is None:
        # the byte pattern that IndexAddressTable.SearchAddres looks for at offset 4
        buf[0x04:0x1A] = bytes([0xE5, 0x79, 0x8D, 0xE8] + [0] * 7 + [0x8B, 0x47, 0x8D, 0x4C] + [0] * 7)
    else:
        text(buf, 0x04, sei, 11)
        text(buf, 0x0F, mei, 11)
    text(buf, 0x1A, seiyomi, 19)
    text(buf, 0x2D, meiyomi, 19)
    i32(buf, 0xB4, gundan)
    i32(buf, 0xB8, seiryoku)
    i32(buf, 0xBC, kyoten)
    i32(buf, 0xC0, 3)            # 所在: 城
    i16(buf, 0xC8, ketsuzoku)
    i16(buf, 0xD2, seinen)
    i16(buf, 0xD4, seinen + 15)
    i16(buf, 0xD6, seinen + 60)
    buf[0xDB:0xDF] = bytes(stats)
    for t in tokusei:
        buf[0xE0 + t // 8] |= 1 << (t % 8)
    buf[0x15A] = mibun
    put(B[i], buf)
# The slots no officer uses are empty (身分 -1).
for address in B[len(officers):]:
    put(address + 0x15A, b'\xFF')

# 勢力: 名, 読み, 当主, 直轄軍団, 家宝リスト
for address, name, yomi, tousyu, chokkatsu, kahou, ketsuzoku in [
        (S[0], '織田家', 'おだけ', B[1], G[0], [H[1]], 2),
        (S[1], '今川家', 'いまがわけ', B[4], G[2], [H[0]], 5)]:
    buf = bytearray(0x10E4)
    text(buf, 0x04, name, 13)
    text(buf, 0x11, yomi, 19)
    i32(buf, 0x28, tousyu)
    i32(buf, 0x34, chokkatsu)
    i32(buf, 0x128, pointer_list(kahou))
    i32(buf, 0x12C, len(kahou))
    i16(buf, 0x150, ketsuzoku)
    put(address, buf)

# 軍団: 軍団長, 本拠, 勢力, 拠点リスト
for address, gundanchou, honkyo, seiryoku, kyoten in [
        (G[0], B[1], K[0], S[0], [K[0]]),
        (G[1], B[2], K[1], S[0], [K[1], K[2]]),
        (G[2], B[4], K[3], S[1], [K[3]])]:
    buf = bytearray(0x128)
    i32(buf, 0x20, gundanchou)
    i32(buf, 0x24, honkyo)
    i32(buf, 0x28, seiryoku)
    i32(buf, 0x5C, pointer_list(kyoten))
    i32(buf, 0x60, len(kyoten))
    put(address, buf)

# 拠点と拠点名: 軍団, 拠点名, 城主
for address, name_address, name, yomi, gundan, jousyu in [
        (K[0], N[0], '清洲', 'きよす', G[0], B[1]),
        (K[1], N[1], '岐阜', 'ぎふ', G[1], B[2]),
        (K[2], N[2], '小牧山', 'こまきやま', G[1], B[3]),
        (K[3], N[3], '駿府', 'すんぷ', G[2], B[4])]:
    buf = bytearray(0x30)
    text(buf, 0x04, name, 13)
    text(buf, 0x11, yomi, 31)
    put(name_address, buf)
    buf = bytearray(0x2E44)
    i32(buf, 0x14, gundan)
    i32(buf, 0xBC, name_address)
    i32(buf, 0xC0, jousyu)
    put(address, buf)

# 地方と国
for address, name, yomi in [(C[0], '東海', 'とうかい'), (C[1], '東山', 'とうさん')]:
    buf = bytearray(0x38)
    text(buf, 0x04, name, 9)
    text(buf, 0x0D, yomi, 19)
    put(address, buf)
for address, chihou, name, yomi in [(Q[0], C[0], '尾張', 'おわり'), (Q[1], C[1], '美濃', 'みの'), (Q[2], C[0], '駿河', 'するが')]:
    buf = bytearray(0x8C)
    i32(buf, 0x04, chihou)
    text(buf, 0x39, name, 11)
    text(buf, 0x44, yomi, 19)
    put(address, buf)

# 家宝: 名, 読み, 保有勢力, 等級, 種類 (0..7); 2 is unowned.
for address, name, yomi, seiryoku, toukyuu, syurui in [
        (H[0], '九十九髪茄子', 'つくもなす', S[1], 5, 0),
        (H[1], '初花', 'はつはな', S[0], 4, 0),
        (H[2], '平蜘蛛', 'ひらぐも', 0, 5, 1)]:
    buf = bytearray(0x48)
    text(buf, 0x04, name, 13)
    text(buf, 0x11, yomi, 31)
    i32(buf, 0x30, seiryoku)
    i32(buf, 0x3C, toukyuu)
    i32(buf, 0x40, syurui)
    put(address, buf)

# 軍略: 効果種類, 効果値, 名, 説明
for address, kouka, value, name, help_text in [
        (R[0], 1, 10, '挟撃', '敵部隊を挟み撃ちにする'),
        (R[1], 2, 15, '奇襲', '敵の不意を突く'),
        (R[2], 3, 5, '鼓舞', '味方の士気を上げる')]:
    buf = bytearray(0x40)
    buf[0x04] = kouka
    buf[0x05] = value
    text(buf, 0x06, name, 9)
    text(buf, 0x0F, help_text, 37)
    put(address, buf)

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'NOBU14PK.mem'), 'wb') as image:
    for address, data in sorted(blocks):
        image.write(struct.pack('<ii', address, len(data)) + data)
